// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting
{
    /// <summary>
    /// Base of the Q-DAS output setting panels: tells the dialog when its buttons are usable
    /// </summary>
    public class CondQDasOutputSettingPanelBase : UserControl
    {
        /// <summary>Raised to enable or disable the OK button</summary>
        public event EventHandler<EnabledEventArgs> EnabledOkButton;
        /// <summary>Raised to enable or disable the initialise button</summary>
        public event EventHandler<EnabledEventArgs> EnabledInitButton;

        /// <summary>Puts back the default settings</summary>
        public virtual void ExecInit()
        {
        }

        /// <summary>Raises EnabledOkButton</summary>
        protected void OnEnabledOkButtonEvent(bool tEnabled)
        {
            EnabledOkButton?.Invoke(this, new EnabledEventArgs(tEnabled));
        }

        /// <summary>Raises EnabledInitButton</summary>
        protected void OnEnabledInitButtonEvent(bool tEnabled)
        {
            EnabledInitButton?.Invoke(this, new EnabledEventArgs(tEnabled));
        }
    }

    /// <summary>
    /// Whether something is enabled
    /// </summary>
    public class EnabledEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public EnabledEventArgs(bool tEnabled)
        {
            Enabled = tEnabled;
        }

        /// <summary>Whether enabled</summary>
        public bool Enabled { get; }
    }
}
