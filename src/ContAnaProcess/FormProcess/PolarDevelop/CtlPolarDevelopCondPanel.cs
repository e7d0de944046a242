/*
 * Shows a polar development condition: a center point checkbox, an angle range control, and a
 * horizontal polar radio control whose vertical choice the designer disables. InitData fills each
 * control from PolarDevelopCond.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;

    /// <summary>
    /// 極座標展開の計算条件パネル
    /// </summary>
    public partial class CtlPolarDevelopCondPanel : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPolarDevelopCondPanel()
        {
            // Creates the three controls that InitData fills.
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(PolarDevelopCond obj)
        {
            this.chkCenterPoint.InitData(obj.CheckDrawCenterPoint);
            // The angle range control receives a fixed true as its second argument.
            this.ctlAngleRange.InitData(obj.AngleRangeCond, true);
            // The cast to ICheckEnum selects the radio control's InitData overload that takes that
            // type.
            this.ctlHorizontalPolarRadioButton.InitData((ICheckEnum)obj.HorizontalPolarCond.CheckPolarType);
        }
    }
}
