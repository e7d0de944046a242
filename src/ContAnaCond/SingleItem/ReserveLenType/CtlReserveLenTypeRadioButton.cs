/*
 * Radio-button group for choosing outside or inside for automatic setting. It passes the base a
 * caption, the key Res_ReserveLenTypeKey and the E_ReserveLenType enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 自動設定の外側・内側コントロールクラスです
    /// </summary>
    public partial class CtlReserveLenTypeRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlReserveLenTypeRadioButton() : base(
            "外側・内側",
            "Res_ReserveLenTypeKey",
            typeof(ReserveLenTypeCond.E_ReserveLenType))
        {
            // This only sets Name inside a suspended layout, on top of the base constructor's
            // setup.
            this.InitializeComponent();
        }
    }
}
