// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog
{
    /// <summary>
    /// A modeless progress dialog: title and status from resource keys, a progress bar and a stop button.
    /// </summary>
    public partial class ProgressDialogManager : IDisposable
    {
        #region Fields
        private readonly Form moForm = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 96) };
        private readonly MLangLabel moStatus = new MLangLabel { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar moBar = new ProgressBar { Dock = DockStyle.Top };
        private readonly Button moStop = new Button { Dock = DockStyle.Bottom };
        #endregion

        #region Constructors
        /// <summary>
        /// Makes the dialog with its title and status texts, a stop button when asked, and the bar at a first value.
        /// </summary>
        public ProgressDialogManager(string sTitleResKey, string sStatusResKey, bool tStopButton, int nValue)
        {
            this.moForm.Text = ResManager.GetString(sTitleResKey);
            this.moStatus.ResKey = sStatusResKey;
            this.moStop.Visible = tStopButton;
            this.moForm.Controls.AddRange(new Control[] { this.moStop, this.moBar, this.moStatus });
            this.ProgressBarSetValue(nValue);
            this.moStop.Click += this.OnStopClick;
        }
        #endregion

        #region Properties and events
        /// <summary>True: pressing stop shows the stop text in the status line.</summary>
        public bool IsShowGuidanceWhenStopEventHappen { get; set; }
        /// <summary>The stop button was pressed.</summary>
        public event EventHandler StopButtonPressedEventHandler;
        #endregion

        #region Methods
        /// <summary>
        /// Sets the bar's style, range and step.
        /// </summary>
        public void ChageProgressBarStyle(ProgressBarStyle eStyle, int nMinimum, int nMaximum, int nStep)
        {
            this.moBar.Style = eStyle;
            this.moBar.Minimum = nMinimum;
            this.moBar.Maximum = nMaximum;
            this.moBar.Step = nStep;
        }

        /// <summary>
        /// Labels the stop button with the text of the stop kind.
        /// </summary>
        public void SetStopButtonLabel(E_StopButtonType eType)
        {
            this.moStop.Text = ResManager.GetString(eType.ToString());
        }

        /// <summary>
        /// Keeps the dialog above other windows or not.
        /// </summary>
        public void SetDialogTopMost(bool tTopMost)
        {
            this.moForm.TopMost = tTopMost;
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        public void Start()
        {
            this.moForm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Moves the bar to a value (held within its range).
        /// </summary>
        public void ProgressBarSetValue(int nValue)
        {
            this.Run(() => this.moBar.Value = Math.Min(Math.Max(nValue, this.moBar.Minimum), this.moBar.Maximum));
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void Stop()
        {
            this.Run(() => this.moForm.Hide());
        }

        /// <summary>
        /// Frees the dialog.
        /// </summary>
        public void Dispose()
        {
            this.Run(() => this.moForm.Dispose());
        }

        /// <summary>
        /// Runs a change on the dialog's thread; on that thread the dialog then handles its pending input (the stop button).
        /// </summary>
        private void Run(Action oAction)
        {
            if (this.moForm.IsHandleCreated && this.moForm.InvokeRequired)
            {
                this.moForm.BeginInvoke(oAction);
                return;
            }
            oAction();
            if (this.moForm.Visible)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Tells of the stop once; the button then stays disabled.
        /// </summary>
        private void OnStopClick(object sender, EventArgs e)
        {
            this.moStop.Enabled = false;
            if (this.IsShowGuidanceWhenStopEventHappen)
            {
                this.moStatus.Text = this.moStop.Text;
            }
            this.StopButtonPressedEventHandler?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
