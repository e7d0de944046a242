// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A condition dialog with OK, Cancel and Help buttons: shows the conditions when loaded, applies them on OK.
    /// </summary>
    public partial class FormCondSetButtonBase : Form, IMLangComponent
    {
        #region Fields
        private readonly MLangButton moOk = new MLangButton { ResKey = "Res_OK", AutoSize = true };
        private readonly MLangButton moCancel = new MLangButton { ResKey = "Res_Cancel", AutoSize = true };
        private readonly MLangButton moHelp = new MLangButton { ResKey = "Res_Help", AutoSize = true, Visible = false };
        private string msResKey;
        #endregion

        #region Constructors
        /// <summary>
        /// Places the buttons at the bottom.
        /// </summary>
        public FormCondSetButtonBase()
        {
            this.ButtonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            this.ButtonPanel.Controls.AddRange(new Control[] { this.moHelp, this.moCancel, this.moOk });
            this.Controls.Add(this.ButtonPanel);
            this.AcceptButton = this.moOk;
            this.CancelButton = this.moCancel;
            this.moOk.Click += (o, e) => this.PerformOk();
            this.moCancel.Click += (o, e) => this.PerformCancel();
            this.moHelp.Click += (o, e) => this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
        }
        #endregion

        #region Properties
        /// <summary>The row of buttons.</summary>
        protected FlowLayoutPanel ButtonPanel { get; }
        /// <summary>Help topic of the dialog.</summary>
        public long MapId { get; set; }
        /// <summary>OK can be pressed.</summary>
        public bool OkButtonEnabled { get { return this.moOk.Enabled; } set { this.moOk.Enabled = value; } }
        /// <summary>OK is shown.</summary>
        public bool OkButtonVisible { get { return this.moOk.Visible; } set { this.moOk.Visible = value; } }
        /// <summary>Cancel is shown.</summary>
        public bool CancelButtonVisible { get { return this.moCancel.Visible; } set { this.moCancel.Visible = value; } }
        /// <summary>Help is shown.</summary>
        public bool HelpButtonVisible { get { return this.moHelp.Visible; } set { this.moHelp.Visible = value; } }
        /// <summary>Resource key of the title.</summary>
        public string ResKey { get { return this.msResKey; } set { this.msResKey = value; this.LoadResource(); } }
        #endregion

        #region Methods
        /// <summary>Shows the title of the resource key.</summary>
        public void LoadResource() { MLangText.Load(this, this.msResKey); }

        /// <summary>
        /// Applies the conditions and closes with OK (stays open when the apply is called off, or shows its check's error).
        /// </summary>
        public void PerformOk()
        {
            try
            {
                this.ApplyPanels();
                this.ApplyData();
            }
            catch (CancelApplyDataException)
            {
                return;
            }
            catch (TimsException e)
            {
                e.ShowMessage();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Drops the edits and closes with Cancel.
        /// </summary>
        private void PerformCancel()
        {
            this.CancelData();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>Shows the fixed parts of the dialog.</summary>
        protected virtual void DisplayConst()
        {
        }

        /// <summary>Shows the conditions.</summary>
        protected virtual void DisplayValue()
        {
        }

        /// <summary>Writes the edited conditions back (OK).</summary>
        protected virtual void ApplyData()
        {
        }

        /// <summary>Writes back what the dialog's own panels edited, before ApplyData.</summary>
        internal virtual void ApplyPanels()
        {
        }

        /// <summary>Drops the edits (Cancel).</summary>
        protected virtual void CancelData()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            this.ButtonPanel.SendToBack();
            base.OnLoad(e);
            this.DisplayConst();
            MultiLangTool.CallLoadResource(this);
            this.DisplayValue();
        }
        #endregion
    }
}
