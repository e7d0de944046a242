/*
 * Shows a single button that opens a parameter style dialog for the frame's reference info style.
 * InitSettings must run first to store the frame and its toolbar and to load the tooltip. A click
 * clones the frame's CondReferenceInfoStyle and hands its reference and analysis style data to
 * FrmParamStyle. On OK, it wraps the edited clone in a CommandChangeParameterStyle, which the
 * frame toolbar fires through SetFireCommandEvent.
 */
using Brasanor.Selrazo.Velvovex.Document;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using C1.Win.C1Command;
using System;
using System.Reflection;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterStyle;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle
{
    public class ParameterStyleToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
	{
        /// <summary>
        /// One logger shared by all instances, named after this type.
        /// </summary>
        private static readonly VelvovexLogger moVelvovexLog = VelvovexLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private FrameContAna moFrameContAna;
        private FrameContAnaToolBar moFrameContAnaToolBar;
        private IContainer components;
        private C1ToolBar ctbParameterStyle;
        private C1CommandHolder chdParameterStyle;
        private C1CommandDock ccdSmarToolBar;
        private C1Command cmdParameterStyleSetting;
        private C1CommandLink cmlParameterStyleSetting;
        /// <summary>
        /// Exposes the inner toolbar that holds the button's command link.
        /// </summary>
        public C1ToolBar C1ToolBar
        {
            get
            {
                return this.ctbParameterStyle;
            }
        }
		public ParameterStyleToolBar()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Forwards the command's Select event to the base class handler.
		/// </summary>
		private void OnCommandSelect(object sender, EventArgs e)
		{
			base.CommandSelect((C1Command)sender);
		}
        private void cmdParameterStyle_Click(object sender, ClickEventArgs e)
        {
            moVelvovexLog.Info("I0106256");
            // A form shown with ShowDialog is not disposed on close, so the using block releases
            // it.
            using (FrmParamStyle paramStyleSettingForm = new FrmParamStyle())
            {
                // This is the same resource key as the button's tooltip, so the dialog and the
                // tooltip share one translation.
                paramStyleSettingForm.ResKey = "Res_FontSettings";
                // The dialog edits a clone, so the live style is untouched until the command
                // applies it. A cancelled dialog simply drops the clone.
                Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw.CondReferenceInfoStyle cond = moFrameContAna.CondDrawContAna.CondReferenceInfoStyle.Clone();

                // Reference data is added before analysis data, which fixes their order in the
                // dialog.
                paramStyleSettingForm.AddStyleData(cond.ParamStyleReferenceData);
                paramStyleSettingForm.AddStyleData(cond.ParamStyleAnalysisData);
                paramStyleSettingForm.ShowDialog();
                // Only OK sends the change. Any other result discards the edits.
                if (paramStyleSettingForm.DialogResult == DialogResult.OK)
                {
                    // The edited clone becomes the new style. The frame toolbar fires the command,
                    // so this control never writes the style itself.
                    CommandChangeParameterStyle changeParameterStylenCommand = new CommandChangeParameterStyle(moFrameContAna, cond);
                    moFrameContAnaToolBar.SetFireCommandEvent(changeParameterStylenCommand);
                }
            }
        }

        /// <summary>
        /// Must run before the button is clicked, because the click handler uses both references
        /// set here.
        /// </summary>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            this.moFrameContAna = oFrameContAna;
            this.moFrameContAnaToolBar = this.moFrameContAna.FrameContAnaToolBar;
            this.LoadResource();
        }
		/// <summary>
		/// Reads each command's UserData as a resource key and sets the translated text as its
		/// tooltip. With the one command here, that is the Res_FontSettings key.
		/// </summary>
		public void LoadResource()
		{
			foreach (C1Command realCmd in this.chdParameterStyle.Commands)
			{
				string text = realCmd.UserData as string;
				// Commands with no string key in UserData keep their existing tooltip.
				if (!string.IsNullOrEmpty(text))
				{
					realCmd.ToolTipText = ResManager.GetString(text);
				}
			}
		}
		/// <summary>
		/// Releases the designer components container, if any, before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the dock, the toolbar, its one command link and the command. It sets UserData to
		/// the key LoadResource translates, and wires the Select and Click events.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ParameterStyleToolBar));
			this.ctbParameterStyle = new C1ToolBar();
            this.chdParameterStyle = new C1CommandHolder();
            this.cmdParameterStyleSetting = new C1Command();
            this.cmlParameterStyleSetting = new C1CommandLink();
			this.ccdSmarToolBar = new C1CommandDock();
			this.chdParameterStyle.BeginInit();
			this.ccdSmarToolBar.BeginInit();
			this.ccdSmarToolBar.SuspendLayout();
			base.SuspendLayout();
			this.ctbParameterStyle.AccessibleName = "Tool Bar";
			this.ctbParameterStyle.CommandHolder = this.chdParameterStyle;
            this.ctbParameterStyle.CommandLinks.AddRange(new C1CommandLink[] {
				this.cmlParameterStyleSetting
			});
			this.ctbParameterStyle.Location = new Point(0, 0);
			this.ctbParameterStyle.Movable = false;
			this.ctbParameterStyle.Name = "ctbParameterStyle";
			this.ctbParameterStyle.Size = new Size(24, 24);
			this.ctbParameterStyle.Text = "c1ToolBar1";
			this.ctbParameterStyle.VisualStyleBase = VisualStyle.Office2013White;
            this.chdParameterStyle.Commands.Add(this.cmdParameterStyleSetting);
			this.chdParameterStyle.Owner = this;
            this.cmdParameterStyleSetting.Icon = ((Icon)componentResourceManager.GetObject("cmdParameterStyleSetting.Icon"));
            this.cmdParameterStyleSetting.Name = "cmdParameterStyleSetting";
            this.cmdParameterStyleSetting.UserData = "Res_FontSettings";
            this.cmdParameterStyleSetting.Select += new EventHandler(this.OnCommandSelect);
            this.cmdParameterStyleSetting.Click += new ClickEventHandler(this.cmdParameterStyle_Click);
            this.cmlParameterStyleSetting.Command = this.cmdParameterStyleSetting;
			this.ccdSmarToolBar.AutoDockBottom = false;
			this.ccdSmarToolBar.AutoDockLeft = false;
			this.ccdSmarToolBar.AutoDockRight = false;
			this.ccdSmarToolBar.AutoDockTop = false;
			this.ccdSmarToolBar.AutoSize = false;
			this.ccdSmarToolBar.Controls.Add(this.ctbParameterStyle);
			this.ccdSmarToolBar.Dock = DockStyle.None;
			this.ccdSmarToolBar.Id = 1;
			this.ccdSmarToolBar.Location = new Point(0, 0);
			this.ccdSmarToolBar.Margin = new Padding(0);
			this.ccdSmarToolBar.Name = "ccdSmarToolBar";
			this.ccdSmarToolBar.Size = new Size(752, 25);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.ccdSmarToolBar);
			this.DoubleBuffered = true;
			base.Name = "ParameterStyleToolBar";
			base.Size = new Size(752, 25);
			this.chdParameterStyle.EndInit();
			this.ccdSmarToolBar.EndInit();
			this.ccdSmarToolBar.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
