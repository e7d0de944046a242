/*
 * Radio-button group for choosing a partial delete pattern. It passes the base a caption, the
 * shared key Res_PatternKey and the E_PartialDeletePatternType enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 部分削除パターンコントロールクラスです
    /// </summary>
    public partial class CtlPartialDeletePatternRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlPartialDeletePatternRadioButton() : base(
            "パターン",
            "Res_PatternKey",
            typeof(PartialDeletePatternCond.E_PartialDeletePatternType))
        {
            // This only sets Name in a suspended layout, on top of what the base constructor
            // built.
            this.InitializeComponent();
        }
    }
}
