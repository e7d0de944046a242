/*
 * A radio-button group for the horizontal polar display direction. The base receives the caption,
 * its resource key and the direction condition's enum type, and the designer code then only sets
 * the name.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 水平極表示の方向コントロールクラスです
    /// </summary>
    public partial class CtlHorizontalPolarRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlHorizontalPolarRadioButton() : base(
            "水平極表示の方向",
            "Res_HorizontalPolarKey",
            typeof(HorizontalPolarCond.E_HorizontalPolarType))
        {
            // This runs after the base constructor, adding only the designer's name.
            this.InitializeComponent();
        }
    }
}
