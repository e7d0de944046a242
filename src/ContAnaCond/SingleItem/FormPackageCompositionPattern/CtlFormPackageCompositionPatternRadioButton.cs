/*
 * A radio-button group for the shape bulk composition pattern. The base receives a caption, its
 * resource key and the bulk pattern condition's enum type, and the designer code then only sets
 * the control's name.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 形状一括合成パターンコントロールクラスです
    /// </summary>
    public partial class CtlFormPackageCompositionPatternRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlFormPackageCompositionPatternRadioButton() : base(
            "パターン",
            "Res_PatternKey",
            typeof(FormPackageCompositionPatternCond.E_FormPackageCompositionPatternType))
        {
            // This runs after the base constructor has set up the group from the enum type.
            this.InitializeComponent();
        }
    }
}
