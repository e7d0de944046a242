/*
 * Shows a single toggle button that switches whole-area display for the frame's active controller.
 * InitSettings must run first: it stores the frame and its toolbar, syncs the pressed state and
 * loads the tooltip. A click flips the button, wraps the new state in a
 * CommandChangeAllAreaDisplay and passes it to the frame toolbar through SetFireCommandEvent.
 * ChangeCmdState later resyncs the button from the frame. The tooltip text comes from the resource
 * key held in the command's UserData.
 */
using Brasanor.Selrazo.Velvovex.Document;
using C1.Win.C1Command;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay
{
    public class AllAreaDisplayToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
	{
        /// <summary>
        /// One logger shared by all instances, named after this type.
        /// </summary>
        private static readonly VelvovexLogger moVelvovexLog = VelvovexLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private FrameContAna moFrameContAna;
        private FrameContAnaToolBar moFrameContAnaToolBar;
        private IContainer components;
        private C1ToolBar ctbAllAreaDisplay;
        private C1CommandHolder chdAllAreaDisplay;
        private C1CommandLink clkAllAreaDisplay;
        private C1CommandDock ccdSmarToolBar;
        private C1Command cmdAllAreaDisplay;
		public AllAreaDisplayToolBar()
		{
			this.InitializeComponent();
		}
        /// <summary>
        /// Must run before any click or ChangeCmdState call, because both rely on the frame and
        /// toolbar references set here.
        /// </summary>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            this.moFrameContAna = oFrameContAna;
            this.moFrameContAnaToolBar = this.moFrameContAna.FrameContAnaToolBar;

            // The button starts out matching the active controller's current state, so it does not
            // show unpressed while the whole area is already displayed.
            this.cmdAllAreaDisplay.Pressed = this.moFrameContAna.ActiveController.AllAreaDisplay;

            this.LoadResource();
        }
        /// <summary>
        /// Exposes the inner toolbar that holds the button's command link.
        /// </summary>
        public C1ToolBar C1ToolBar
        {
            get
            {
                return this.ctbAllAreaDisplay;
            }
        }
        public void ChangeCmdState()
        {
            // With no document control, the button keeps its current state.
            if (this.moFrameContAna.Document.DocumentControl != null)
            {
                // The button is pressed only while the frame control is visible and the whole area is displayed.
                this.cmdAllAreaDisplay.Pressed = this.moFrameContAna.FrameControl().Visible && this.moFrameContAna.ActiveController.AllAreaDisplay;
            }
        }
		/// <summary>
		/// Reads each command's UserData as a resource key and sets the translated text as its
		/// tooltip. InitSettings calls this.
		/// </summary>
		public void LoadResource()
		{
			foreach (C1Command realCmd in this.chdAllAreaDisplay.Commands)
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
		/// Forwards the command's Select event to the base class handler.
		/// </summary>
		private void OnCommandSelect(object sender, EventArgs e)
		{
			base.CommandSelect((C1Command)sender);
		}
        private void cmdAllAreaDisplay_Click(object sender, ClickEventArgs e)
        {
            moVelvovexLog.Info("I0106350");
            // The state is flipped first so that the command carries the new value.
            cmdAllAreaDisplay.Pressed = !cmdAllAreaDisplay.Pressed;

            // The command gets the frame and the new pressed value. The frame toolbar fires it, so
            // this control never changes the display itself.
            CommandChangeAllAreaDisplay changeAllAreaDisplayCommand = new CommandChangeAllAreaDisplay(moFrameContAna, cmdAllAreaDisplay.Pressed);
            moFrameContAnaToolBar.SetFireCommandEvent(changeAllAreaDisplayCommand);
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
		/// the resource key that LoadResource translates, and wires the Select and Click events.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AllAreaDisplayToolBar));
			this.ctbAllAreaDisplay = new C1ToolBar();
			this.chdAllAreaDisplay = new C1CommandHolder();
            this.cmdAllAreaDisplay = new C1Command();
			this.clkAllAreaDisplay = new C1CommandLink();
			this.ccdSmarToolBar = new C1CommandDock();
			this.chdAllAreaDisplay.BeginInit();
			this.ccdSmarToolBar.BeginInit();
			this.ccdSmarToolBar.SuspendLayout();
			base.SuspendLayout();
			this.ctbAllAreaDisplay.AccessibleName = "Tool Bar";
			this.ctbAllAreaDisplay.CommandHolder = this.chdAllAreaDisplay;
			this.ctbAllAreaDisplay.CommandLinks.AddRange(new C1CommandLink[]
			{
				this.clkAllAreaDisplay
			});
			this.ctbAllAreaDisplay.Location = new Point(0, 0);
			this.ctbAllAreaDisplay.Movable = false;
			this.ctbAllAreaDisplay.Name = "ctbAllAreaDisplay";
			this.ctbAllAreaDisplay.Size = new Size(24, 24);
			this.ctbAllAreaDisplay.Text = "c1ToolBar1";
			this.ctbAllAreaDisplay.VisualStyleBase = VisualStyle.Office2013White;
            this.chdAllAreaDisplay.Commands.Add(this.cmdAllAreaDisplay);
			this.chdAllAreaDisplay.Owner = this;
            this.cmdAllAreaDisplay.Icon = ((Icon)componentResourceManager.GetObject("cmdAllAreaDisplay.Icon"));
            this.cmdAllAreaDisplay.Name = "cmdAllAreaDisplay";
            this.cmdAllAreaDisplay.UserData = "Res_AllAreaDisplay";
            this.cmdAllAreaDisplay.Select += new EventHandler(this.OnCommandSelect);
            this.cmdAllAreaDisplay.Click += new ClickEventHandler(this.cmdAllAreaDisplay_Click);
            this.clkAllAreaDisplay.Command = this.cmdAllAreaDisplay;
			this.ccdSmarToolBar.AutoDockBottom = false;
			this.ccdSmarToolBar.AutoDockLeft = false;
			this.ccdSmarToolBar.AutoDockRight = false;
			this.ccdSmarToolBar.AutoDockTop = false;
			this.ccdSmarToolBar.AutoSize = false;
			this.ccdSmarToolBar.Controls.Add(this.ctbAllAreaDisplay);
			this.ccdSmarToolBar.Dock = DockStyle.None;
			this.ccdSmarToolBar.Id = 1;
			this.ccdSmarToolBar.Location = new Point(0, 0);
			this.ccdSmarToolBar.Margin = new Padding(0);
			this.ccdSmarToolBar.Name = "ccdSmarToolBar";
			this.ccdSmarToolBar.Size = new Size(752, 25);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.ccdSmarToolBar);
			this.DoubleBuffered = true;
			base.Name = "AllAreaDisplayToolBar";
			base.Size = new Size(752, 25);
			this.chdAllAreaDisplay.EndInit();
			this.ccdSmarToolBar.EndInit();
			this.ccdSmarToolBar.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
