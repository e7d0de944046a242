/*
 * Builds a panel with one deviation direction radio control, sized to fit it with a 3-pixel
 * margin. InitData hands the control the condition's PointDirectionCalcCond.CheckType.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointDirectionCalc;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    /// <summary>
    /// 点の算出条件画面：偏差方向
    /// </summary>
    public class CtlPointCalcCond : CondPanelBase
    {
        /// <summary>偏差方向</summary>
        private readonly CtlPointDirectionCalcRadioButton moDirection = new CtlPointDirectionCalcRadioButton { Location = new System.Drawing.Point(3, 3) };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPointCalcCond()
        {
            // Added before sizing, so Right and Bottom reflect the control's final placement.
            this.Controls.Add(this.moDirection);
            // The control sits at (3,3), so adding 3 leaves equal margins. For example, a control
            // 100 wide has Right 103, which gives a panel width of 106.
            this.Size = new Size(this.moDirection.Right + 3, this.moDirection.Bottom + 3);
        }

        /// <summary>
        /// 指定データを画面上に表示します（選択は条件へ直接反映される）。
        /// </summary>
        public void InitData(PointCalcCond obj)
        {
            this.moDirection.InitData(obj.PointDirectionCalcCond.CheckType);
        }
    }
}
