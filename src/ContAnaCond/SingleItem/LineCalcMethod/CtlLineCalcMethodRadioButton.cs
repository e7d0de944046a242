/*
 * A radio-button group for the line calculation method. The base receives the caption, its
 * resource key and the calculation type enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 直線算出方法コントロールクラスです
    /// </summary>
    public partial class CtlLineCalcMethodRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlLineCalcMethodRadioButton() : base(
            "算出方法",
            "Res_CalculationMethodKey",
            typeof(LineCalcMethodCond.E_LineCalcType))
        {
            // This runs after the base constructor, and the designer code only sets the name.
            this.InitializeComponent();
        }
    }
}
