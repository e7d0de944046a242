// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.SysCond.TimsExceptions
{
    /// <summary>
    /// An error with a message id (resource key) and an additional text, shown by ShowMessage.
    /// </summary>
    [Serializable]
    public class TimsException : Exception
    {
        #region Constructor
        /// <summary>Error sErrorId with the additional text sAdditionalMessage (the exception's message when given) and the cause oInner.</summary>
        public TimsException(string sErrorId = null, Exception oInner = null, string sAdditionalMessage = null)
            : base(sAdditionalMessage ?? sErrorId, oInner)
        {
            ErrorId = sErrorId;
            AdditionalMessage = sAdditionalMessage;
        }
        #endregion

        #region Property
        /// <summary>Message id (resource key).</summary>
        public string ErrorId { get; }

        /// <summary>Additional text of the message.</summary>
        public string AdditionalMessage { get; }
        #endregion

        #region Method
        /// <summary>Shows the error to the user.</summary>
        public virtual void ShowMessage()
        {
            TimsMessageBox.ShowErrorDialog(null, ErrorId, AdditionalMessage);
        }
        #endregion
    }
}
