using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch
{
    /// <summary>
    /// 円中心ピッチの算出条件画面（円の幾何形状・算出方法・異常点除去）
    /// </summary>
    public class CtlCircleCenterPitchCalcCond : CondPanelBase
    {
        /// <summary>円の幾何形状</summary>
        private readonly CtlCircleGeometricRadioButton moCircleGeometric = new CtlCircleGeometricRadioButton { Location = new System.Drawing.Point(4, 5), Size = new Size(334, 88) };

        /// <summary>円の算出方法</summary>
        private readonly CtlCircleCalcMethodRadioButton moCircleCalcMethod = new CtlCircleCalcMethodRadioButton { Location = new System.Drawing.Point(4, 99), Size = new Size(334, 108) };

        /// <summary>異常点除去</summary>
        private readonly CtlAbnormalRemoveCond moAbnormalRemove = new CtlAbnormalRemoveCond { Location = new System.Drawing.Point(345, 5), Size = new Size(353, 88) };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCircleCenterPitchCalcCond()
        {
            this.Controls.AddRange(new Control[] { this.moCircleGeometric, this.moCircleCalcMethod, this.moAbnormalRemove });
            this.Size = new Size(702, 212);
        }

        /// <summary>
        /// 指定データを画面上に表示します（編集は条件へ直接反映される）。
        /// </summary>
        public void InitData(CircleCenterPitchCalcCond obj)
        {
            this.moCircleGeometric.InitData(obj.CircleGeometricCond.CheckType);
            this.moCircleCalcMethod.InitData(obj.CircleCalcMethodCond.CheckType);
            this.moAbnormalRemove.InitData(obj.AbnormalRemoveCond);
        }
    }
}
