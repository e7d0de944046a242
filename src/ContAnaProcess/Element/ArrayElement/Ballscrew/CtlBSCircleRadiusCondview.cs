/*
 * Reuses the circle radius panel for the ball screw sample circle. The constructor relabels the
 * inherited mctlRadiusValue input, and InitData binds it to
 * BSCircleRadiusCond.CheckSampleCircleRadius.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    /// <summary>
    /// ボールねじのサンプル円半径の条件Condition画面クラス。円の半径画面と同じ入力欄を使う。
    /// </summary>
    public class CtlBSCircleRadiusCondview : CtlCircleRadiusCondview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlBSCircleRadiusCondview()
        {
            // The base constructor has already run, so these settings replace whatever labels it
            // gave mctlRadiusValue. The calculator and the label use the same resource key.
            this.mctlRadiusValue.CalculatorResKey = "Res_SampleCircleRadius";
            this.mctlRadiusValue.LabelResKey = "Res_SampleCircleRadius";
            this.mctlRadiusValue.LabelText = "サンプル円半径";
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        /// <param name="obj">サンプル円半径条件</param>
        public void InitData(BSCircleRadiusCond obj)
        {
            // Only the sample radius check value is handed over; this class adds no ApplyData of
            // its own.
            this.mctlRadiusValue.InitData(obj.CheckSampleCircleRadius);
        }
    }
}
