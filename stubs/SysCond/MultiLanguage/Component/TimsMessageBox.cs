// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Message boxes with texts from resource keys.
    /// </summary>
    public static class TimsMessageBox
    {
        /// <summary>Error box titled sTitleResKey with the message sErrorId and sAdditional.</summary>
        public static void ShowErrorDialog(string sTitleResKey, string sErrorId, string sAdditional)
        {
            MessageBox.Show(Text(ResManager.GetErrString(sErrorId), sAdditional), ResManager.GetString(sTitleResKey), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Information box titled sTitleResKey with the message sMessageId.</summary>
        public static void ShowInfomationDialog(string sTitleResKey, string sMessageId)
        {
            MessageBox.Show(ResManager.GetErrString(sMessageId), ResManager.GetString(sTitleResKey), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Yes/no box titled sTitleResKey with the question sMessageId and sAdditional; true on yes.</summary>
        public static bool ShowYesNoDialog(string sTitleResKey, string sMessageId, string sAdditional = null)
        {
            return MessageBox.Show(Text(ResManager.GetErrString(sMessageId), sAdditional), ResManager.GetString(sTitleResKey), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private static string Text(string sMessage, string sAdditional)
        {
            return string.IsNullOrEmpty(sAdditional) ? sMessage : sMessage + "\n" + sAdditional;
        }
    }
}
