// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Message boxes whose title and message come from resource keys and message ids.
    /// </summary>
    public static partial class TimsMessageBox
    {
        #region Methods
        /// <summary>
        /// Shows an error with its id and an added text.
        /// </summary>
        public static void ShowErrorDialog(string sTitleResKey, string sMessageId, string sAddition)
        {
            Show(sTitleResKey, sMessageId, sAddition, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a piece of information.
        /// </summary>
        public static void ShowInfomationDialog(string sTitleResKey, string sMessageId)
        {
            Show(sTitleResKey, sMessageId, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Asks a yes/no question; true for yes.
        /// </summary>
        public static bool ShowYesNoDialog(string sTitleResKey, string sMessageId)
        {
            return ShowYesNoDialog(sTitleResKey, sMessageId, null);
        }

        /// <summary>
        /// Asks a yes/no question with an added text; true for yes.
        /// </summary>
        public static bool ShowYesNoDialog(string sTitleResKey, string sMessageId, string sAddition)
        {
            return Show(sTitleResKey, sMessageId, sAddition, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks a yes/no question, yes or no being the default answer; true for yes.
        /// </summary>
        public static bool ShowYesNoDialog(string sTitleResKey, string sMessageId, bool tDefaultYes)
        {
            return Show(sTitleResKey, sMessageId, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                tDefaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Shows a message box: title from the resource key, message from the id and the added text.
        /// </summary>
        private static DialogResult Show(string sTitleResKey, string sMessageId, string sAddition, MessageBoxButtons eButtons, MessageBoxIcon eIcon, MessageBoxDefaultButton eDefault)
        {
            string lsMessage = ResManager.GetErrString(sMessageId) + (string.IsNullOrEmpty(sAddition) ? "" : "\n" + sAddition);
            return MessageBox.Show(lsMessage, ResManager.GetString(sTitleResKey), eButtons, eIcon, eDefault);
        }
        #endregion
    }
}
