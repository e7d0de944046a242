/*
 * Radio-button group for choosing a projection method. It passes the base a caption, the key
 * Res_ProjectionMethodKey and the E_ProjectionType enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 投影方法コントロールクラスです
    /// </summary>
    public partial class CtlProjectionMethodRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlProjectionMethodRadioButton() : base(
            "投影方法",
            "Res_ProjectionMethodKey",
            typeof(ProjectionMethodCond.E_ProjectionType))
        {
            // This only sets Name inside a suspended layout, after the base constructor has run.
            this.InitializeComponent();
        }
    }
}
