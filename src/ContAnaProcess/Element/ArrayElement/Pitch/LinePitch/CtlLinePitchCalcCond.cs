using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    /// <summary>
    /// 線ピッチの算出条件画面（線の算出方法・異常点除去・絶対値表示）
    /// </summary>
    public class CtlLinePitchCalcCond : CondPanelBase
    {
        /// <summary>線の算出方法</summary>
        private readonly CtlLineCalcMethodRadioButton moLineCalcMethod = new CtlLineCalcMethodRadioButton { Location = new System.Drawing.Point(4, 5), Size = new Size(334, 108) };

        /// <summary>異常点除去</summary>
        private readonly CtlAbnormalRemoveCond moAbnormalRemove = new CtlAbnormalRemoveCond { Location = new System.Drawing.Point(345, 5), Size = new Size(353, 88) };

        /// <summary>絶対値表示</summary>
        private readonly CtlAbsoluteDisplayCond moAbsoluteDisplay = new CtlAbsoluteDisplayCond { Location = new System.Drawing.Point(345, 99) };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLinePitchCalcCond()
        {
            this.Controls.AddRange(new Control[] { this.moLineCalcMethod, this.moAbnormalRemove, this.moAbsoluteDisplay });
            this.Size = new Size(702, 120);
        }

        /// <summary>
        /// 指定データを画面上に表示します（編集は条件へ直接反映される）。
        /// </summary>
        public void InitData(LinePitchCalcCond obj)
        {
            this.moLineCalcMethod.InitData(obj.LineCalcMethodCond.CheckType);
            this.moAbnormalRemove.InitData(obj.AbnormalRemoveCond);
            this.moAbsoluteDisplay.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
