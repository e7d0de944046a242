// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A wizard: its panels are shown one after the other (Back, Next); OK applies them all.
    /// </summary>
    public partial class FormWizardBase : FormCondSetButtonBase
    {
        #region Fields
        private readonly List<CondPanelBase> moPanels = new List<CondPanelBase>();
        private readonly MLangButton moBack = new MLangButton { ResKey = "Res_Back", AutoSize = true };
        private readonly MLangButton moNext = new MLangButton { ResKey = "Res_Next", AutoSize = true };
        private int mnIndex = -1;
        #endregion

        #region Constructors
        /// <summary>
        /// Adds Back and Next to the buttons.
        /// </summary>
        public FormWizardBase()
        {
            this.ButtonPanel.Controls.AddRange(new Control[] { this.moNext, this.moBack });
            this.moBack.Click += (o, e) => this.ShowPanel(this.mnIndex - 1);
            this.moNext.Click += (o, e) => this.ShowPanel(this.mnIndex + 1);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds the wizard's panels in order (AddPanelList).
        /// </summary>
        protected virtual void MakePanelList()
        {
        }

        /// <summary>
        /// Adds a panel as the next step.
        /// </summary>
        protected void AddPanelList(CondPanelBase oPanel)
        {
            this.moPanels.Add(oPanel);
        }

        /// <summary>
        /// Applies every step's panel.
        /// </summary>
        internal override void ApplyPanels()
        {
            foreach (CondPanelBase loPanel in this.moPanels)
            {
                loPanel.ApplyData();
            }
        }

        /// <summary>
        /// Shows the step at an index.
        /// </summary>
        private void ShowPanel(int nIndex)
        {
            if (nIndex < 0 || nIndex >= this.moPanels.Count)
            {
                return;
            }
            if (this.mnIndex >= 0)
            {
                this.Controls.Remove(this.moPanels[this.mnIndex]);
            }
            this.mnIndex = nIndex;
            CondPanelBase loPanel = this.moPanels[nIndex];
            loPanel.Dock = DockStyle.Fill;
            loPanel.BeforeREDisplay();
            this.Controls.Add(loPanel);
            loPanel.BringToFront();
            this.moBack.Enabled = nIndex > 0;
            this.moNext.Enabled = nIndex < this.moPanels.Count - 1;
        }

        protected override void OnLoad(EventArgs e)
        {
            this.MakePanelList();
            this.ShowPanel(0);
            base.OnLoad(e);
        }
        #endregion
    }
}
