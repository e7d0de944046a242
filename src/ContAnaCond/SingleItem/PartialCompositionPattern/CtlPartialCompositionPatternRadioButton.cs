/*
 * Radio-button group for choosing a partial composition pattern. It hands the multi-language radio
 * list base a fallback caption, the key Res_PatternKey and the E_PartialCompositionPatternType
 * enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 部分合成パターンコントロールクラスです
    /// </summary>
    public partial class CtlPartialCompositionPatternRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlPartialCompositionPatternRadioButton() : base(
            "パターン",
            "Res_PatternKey",
            typeof(PartialCompositionPatternCond.E_PartialCompositionPatternType))
        {
            // The designer method only sets Name inside a suspended layout, so the content comes
            // from the base constructor that ran first.
            this.InitializeComponent();
        }
    }
}
