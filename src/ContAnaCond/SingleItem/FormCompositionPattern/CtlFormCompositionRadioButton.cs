/*
 * A radio-button group for the shape composition pattern. The constructor only passes the base a
 * caption, its resource key and the pattern condition's enum type, then runs the designer
 * initialization.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 形状合成パターンコントロールクラスです
    /// </summary>
    public partial class CtlFormCompositionRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlFormCompositionRadioButton() : base(
            "パターン",
            "Res_PatternKey",
            typeof(FormCompositionPatternCond.E_FormCompositionPatternType))
        {
            // This runs after the base constructor, and the designer code only sets the control's
            // name.
            this.InitializeComponent();
        }
    }
}
