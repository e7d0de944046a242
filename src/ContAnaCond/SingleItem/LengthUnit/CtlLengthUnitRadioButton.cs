/*
 * A radio-button group for the length unit. The base receives the caption, its resource key and
 * the length unit condition's enum type.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 長さ単位コントロールクラスです
    /// </summary>
    public partial class CtlLengthUnitRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlLengthUnitRadioButton() : base(
            "長さ単位",
            "Res_LengthUnitKey",
            typeof(LengthUnitCond.E_LengthUnitType))
        {
            // This runs after the base constructor, and the designer code only sets the name.
            this.InitializeComponent();
        }
    }
}
