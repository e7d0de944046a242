// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp
{
    /// <summary>
    /// System conditions of the page editor (one instance).
    /// </summary>
    public partial class DtpSystemCond
    {
        private static readonly DtpSystemCond moInstance = new DtpSystemCond();

        /// <summary>The one instance.</summary>
        public static DtpSystemCond GetInstance
        {
            get { return moInstance; }
        }

        /// <summary>Settings of the menus and toolbars.</summary>
        public MenuSettingsCond MenuSettings { get; } = new MenuSettingsCond();

        /// <summary>
        /// Settings of the menus and toolbars.
        /// </summary>
        public class MenuSettingsCond
        {
            /// <summary>Whether toolbars show large icons (default: small).</summary>
            public bool LargeIcon { get; set; }
        }
    }
}
