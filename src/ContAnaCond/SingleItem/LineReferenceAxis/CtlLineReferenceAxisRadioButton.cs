/*
 * Radio-button group for choosing a line's reference axis. It hands the multi-language radio list
 * base a fallback caption, the resource key Res_ReferenceAxisKey and the E_LineReferenceAxisType
 * enum type.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 直線の基準軸コントロールクラスです
    /// </summary>
    public partial class CtlLineReferenceAxisRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlLineReferenceAxisRadioButton() : base(
            "基準軸",
            "Res_ReferenceAxisKey",
            typeof(LineReferenceAxisCond.E_LineReferenceAxisType))
        {
            // The base constructor has already run with the caption, key and enum type, so the
            // designer setup here is applied on top of what the base built.
            this.InitializeComponent();
        }
    }
}
