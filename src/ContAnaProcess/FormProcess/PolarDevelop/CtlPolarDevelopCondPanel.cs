using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    /// <summary>
    /// 極座標展開の演算条件画面（作図中心点の指定・角度範囲・水平極表示の方向）
    /// </summary>
    public class CtlPolarDevelopCondPanel : CondPanelBase
    {
        /// <summary>作図中心点を指定する</summary>
        private readonly MLangInputBool mchkCenterPoint = new MLangInputBool { ResKey = "Res_SetDrawCenterPoint", Location = new Point(5, 3), Size = new Size(226, 19) };

        /// <summary>角度範囲</summary>
        private readonly CtlAngleRange moAngleRange = new CtlAngleRange { Location = new Point(5, 28), Size = new Size(241, 128) };

        /// <summary>水平極表示の方向</summary>
        private readonly CtlHorizontalPolarRadioButton moHorizontalPolar = new CtlHorizontalPolarRadioButton { Location = new Point(5, 162), Size = new Size(241, 62) };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPolarDevelopCondPanel()
        {
            this.Controls.AddRange(new Control[] { this.mchkCenterPoint, this.moAngleRange, this.moHorizontalPolar });
            this.Size = new Size(251, 226);
        }

        /// <summary>
        /// データを初期化する（編集は条件へ直接反映される）
        /// </summary>
        public void InitData(PolarDevelopCond obj)
        {
            this.mchkCenterPoint.InitData(obj.CheckDrawCenterPoint);
            this.moAngleRange.InitData(obj.AngleRangeCond, true);
            this.moHorizontalPolar.InitData((ICheckEnum)obj.HorizontalPolarCond.CheckPolarType);
        }
    }
}
