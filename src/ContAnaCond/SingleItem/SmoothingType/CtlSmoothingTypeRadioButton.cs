/*
 * Radio button group for choosing a smoothing type. It passes the base class a display label, the
 * resource key "Res_SmoothingTypeKey" and the SmoothingTypeCond.E_SmoothingType enum type, then
 * runs the designer setup.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// スムージング種類コントロールクラスです
    /// </summary>
    public partial class CtlSmoothingTypeRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlSmoothingTypeRadioButton() : base(
            "スムージング種類",
            "Res_SmoothingTypeKey",
            typeof(SmoothingTypeCond.E_SmoothingType))
        {
            this.InitializeComponent();
        }
    }
}
