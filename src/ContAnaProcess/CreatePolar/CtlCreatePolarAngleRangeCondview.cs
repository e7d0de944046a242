/*
 * Angle range condition view that wraps a single designer-built angle range control. The
 * constructor creates that control, and InitData hands it the condition, so InitData works only
 * after construction.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// 極形状解析の航走角用コンディションビュー
    /// </summary>
    public partial class CtlCreatePolarAngleRangeCondview : CtlConditionview
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlCreatePolarAngleRangeCondview()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 航走角範囲用コンディションビュー
        /// </summary>
        /// <param name="obj">航走角情報</param>
        /// <param name="tAutoVisible">使用エリア：True</param>
        public void InitData( AngleRangeCond obj, bool tAutoVisible )
        {
            // The condition and the visibility flag pass through to the inner control unchanged.
            this.ctlAngleRange.InitData( obj, tAutoVisible );
        }
    }
}
