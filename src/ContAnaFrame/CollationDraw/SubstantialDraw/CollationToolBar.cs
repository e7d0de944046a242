/*
 * A toolbar for the collation drawing view. Its buttons toggle NG-only display, switch between
 * line and substantial drawing, and request an automatic difference zoom. Two embedded inputs take
 * a thin-out count and a difference zoom step. Each change edits a private CollationDisplayCond,
 * wraps it or the chosen mode in a command, hands it to the frame toolbar through
 * SetFireCommandEvent, and then refreshes check states and icons. InitSettings must run before any
 * handler acts, because the handlers dereference the controller and frame toolbar that it stores.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
    using Brasanor.Selrazo.Tims.Document.SmartToolBar;
    using Brasanor.Selrazo.Tims.Log;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using C1.Win.C1Command;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// 実体照合のツールバー
    /// </summary>
    public class CollationToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        /// <summary>
        /// Shared logger for this class; each event handler first writes an info entry with its own
        /// fixed message code.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region fields
        private CollationDrawController moController;
        /// <summary>
        /// Working copy of the display conditions; handlers edit this object rather than the
        /// controller's, and InitSettings refreshes it from the controller through Copy.
        /// </summary>
        private CollationDisplayCond moCond = new CollationDisplayCond();
        /// <summary>
        /// Receives every command built here; set only in InitSettings.
        /// </summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Command.C1ToolBar ctbSubstantialCollation;
        private C1.Win.C1Command.C1CommandHolder chdCollationToolBar;
        private C1.Win.C1Command.C1CommandControl cctThinOut;
        private C1.Win.C1Command.C1CommandControl cctDiffZoom;
        private C1.Win.C1Command.C1CommandLink clkNgOnly;
        private C1.Win.C1Command.C1CommandLink clkThinOut;
        private C1.Win.C1Command.C1CommandLink clkDiffZoom;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt mLangInputInt1;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ZoomValueInputComboBox cmbDiffZoom;
        private C1.Win.C1Command.C1Command cmdNGOnly;
        private C1.Win.C1Command.C1Command cmdSubstantialView;
        private C1.Win.C1Command.C1Command cmdLineView;
        private C1.Win.C1Command.C1CommandLink clkSubstantialView;
        private C1.Win.C1Command.C1CommandLink clkLineView;
        private C1.Win.C1Command.C1Command cmdDiffAutoZoom;
        private C1.Win.C1Command.C1CommandLink clkDiffAutoZoom;
        #endregion

        /// <summary>コンストラクタ</summary>
        public CollationToolBar()
        {
            // SetComboItems must follow InitializeComponent, since cmbDiffZoom is created there;
            // it therefore sees the freshly constructed moCond, not the controller's values.
            InitializeComponent();
            SetComboItems();
        }

        /// <summary>
        /// Stores the frame toolbar and controller first, because ToolBarEnable and
        /// SetCollationModeIcon read moController.FrameContAna; the cast throws
        /// InvalidCastException if the active controller is another type.
        /// </summary>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            moFrameContAnaToolBar = oFrameContAna.FrameContAnaToolBar;

            moController = (CollationDrawController)oFrameContAna.ActiveController;

            // 表示倍率を初期化する処理	
            if (moController.IsFormData())
            {
                // Without form data the copy keeps its previous or default values.
                moCond.Copy(moController.CollationDisplayCond);
            }

            // 表示リソース設定
            LoadResource();

            // 状態に応じて、コマンドの設定が異なる。	
            ToolBarEnable();

            // Icons are set after ToolBarEnable because SetNGOnlyIcon reads the Checked state that
            // ToolBarEnable assigns.
            SetCollationModeIcon();
            SetNGOnlyIcon();
        }

        /// <summary>
        /// Exposes the inner C1 toolbar that holds all the command links.
        /// </summary>
        public C1ToolBar C1ToolBar
        {
            get { return ctbSubstantialCollation; }
        }

        #region IMLangComponent メンバ

        /// <summary>
        /// リソース文字列の取得
        /// </summary>
        public void LoadResource()
        {
            // Sets each command's tooltip from the resource key held in its UserData; a command
            // whose UserData is not a non-empty string keeps its current tooltip.
            string sKey;
            foreach (C1Command cmd in chdCollationToolBar.Commands)
            {
                sKey = cmd.UserData as string;
                if (!string.IsNullOrEmpty(sKey))
                {
                    cmd.ToolTipText = ResManager.GetString(sKey);
                }
            }
        }
        #endregion

        /// <summary>
        /// 初期設定
        /// </summary>
        private void SetComboItems()
        {
            // The 22 fixed zoom steps are copied into a new list, so the static table itself is
            // never passed to the combo.
            List<double> oSelectableValues = new List<double>();
            oSelectableValues.AddRange(SelectableValues);

            cmbDiffZoom.InitData(moCond.CheckDiffZoom, oSelectableValues);

            //アクティブヘルプ用計算キー設定
            this.cmbDiffZoom.CalculatorResKey = "Res_DifferenceLineZoom";
        }

        /// <summary>
        /// ツールバー情報を、データに適用
        /// </summary>
        private void ToolBarEnable()
        {

            // Pulls check states and input values from moCond and the frame's mode; the two view
            // commands are always set as a pair, one checked and one not.
            cmdNGOnly.Checked = moCond.NGOnlyDisplay;

            mLangInputInt1.InitData(moCond.CheckThinOut);

            // Any mode other than LineDraw checks the substantial view command.
            if (moController.FrameContAna.CollationMode == E_CollationMode.LineDraw)
            {
                cmdLineView.Checked = true;
                cmdSubstantialView.Checked = false;
            }
            else
            {
                cmdLineView.Checked = false;
                cmdSubstantialView.Checked = true;
            }

            this.cmbDiffZoom.UpdateData();
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        private void ExecuteCommand()
        {
            // Without form data no command is sent and the toolbar is not refreshed.
            if (moController.IsFormData())
            {
                CommandChangeCollationDisplayCond oCommand = new CommandChangeCollationDisplayCond(moController, moCond);

                // The command is built from moCond after the handler has already changed it, so it
                // carries the new value; ToolBarEnable then re-syncs the controls with it.
                this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

                // 表示更新
                ToolBarEnable();
            }
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        private void ViewExecuteCommand(E_CollationMode oMode)
        {
            // Refreshes only the mode icons afterwards; the view commands' Checked states are set
            // in ToolBarEnable.
            if (moController.IsFormData())
            {
                CommandChangeCollationViewMode oCommand = new CommandChangeCollationViewMode(moController.FrameContAna, oMode);

                this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

                // 表示更新
                SetCollationModeIcon();
            }
        }

        #region 内部処理
        /// <summary>
        /// NGのみ表示ボタンのアイコン指定
        /// </summary>
        private void SetNGOnlyIcon()
        {
            if (cmdNGOnly.Checked)
            {
                cmdNGOnly.Icon = Properties.Resources.NGOnly_selected;
            }
            else
            {
                cmdNGOnly.Icon = Properties.Resources.NGOnly;
            }
        }

        /// <summary>
        /// 実体照合モード切り替えボタンのアイコン指定
        /// </summary>
        private void SetCollationModeIcon()
        {
            // A mode other than LineDraw or SubstantialDraw leaves both icons as they were.
            if (moController.FrameContAna.CollationMode == E_CollationMode.LineDraw)
            {
                this.cmdLineView.Icon = Properties.Resources.LineDrawing_Selected;
                this.cmdSubstantialView.Icon = Properties.Resources.EntityDrawing;
            }
            else if (moController.FrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
            {
                this.cmdLineView.Icon = Properties.Resources.LineDrawing;
                this.cmdSubstantialView.Icon = Properties.Resources.EntityDrawing_Selected;
            }
        }
        #endregion

        #region Event
        private void cmdLineView_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106251");

            // Clicking the view that is already checked sends no command.
            if (!cmdLineView.Checked)
            {
                ViewExecuteCommand(E_CollationMode.LineDraw);
            }
        }

        private void cmdSubstantialView_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106250");

            if (!cmdSubstantialView.Checked)
            {
                ViewExecuteCommand(E_CollationMode.SubstantialDraw);
            }
        }

        private void cmdNGOnly_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106254");

            // Flips the flag and mirrors it onto the button, e.g. false becomes true and the
            // button is checked; the icon follows this state even when ExecuteCommand sends
            // nothing.
            moCond.NGOnlyDisplay = !moCond.NGOnlyDisplay;
            cmdNGOnly.Checked = moCond.NGOnlyDisplay;
            ExecuteCommand();

            //ボタンアイコン変更
            SetNGOnlyIcon();
        }

        private void cmdDiffAutoZoom_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106255");
            // Only sets the flag on the working copy; the command built next carries it.
            moCond.DiffAutoZoomFlag = true;
            ExecuteCommand();
        }

        private void cmbDiffZoom_SelectionChange(object sender, EventArgs e)
        {
            moTimsLog.Info("I0106252");

            // No value is read from the combo here; the command is built from moCond as it stands.
            ExecuteCommand();
        }

        private void mLangInputInt1_TextChanged(object sender, EventArgs e)
        {
            moTimsLog.Info("I0106253");

            // Sends a command only when the working copy's thin-out value differs from the
            // controller's, so a text change that leaves it equal does nothing.
            if (moController.IsFormData() && this.moCond.ThinOut != moController.CollationDisplayCond.ThinOut)
            {
                ExecuteCommand();
            }
        }

        private void OnCommandSelect(object sender, EventArgs e)
        {
            // Every command's Select event is wired here and forwarded to the base toolbar's
            // CommandSelect.
            base.CommandSelect((C1Command)sender);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager oResources = new System.ComponentModel.ComponentResourceManager(typeof(CollationToolBar));
            this.ctbSubstantialCollation = new C1.Win.C1Command.C1ToolBar();
            this.chdCollationToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cctThinOut = new C1.Win.C1Command.C1CommandControl();
            this.mLangInputInt1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.cmdNGOnly = new C1.Win.C1Command.C1Command();
            this.cmdSubstantialView = new C1.Win.C1Command.C1Command();
            this.cmdLineView = new C1.Win.C1Command.C1Command();
            this.cmdDiffAutoZoom = new C1.Win.C1Command.C1Command();
            this.clkSubstantialView = new C1.Win.C1Command.C1CommandLink();
            this.clkLineView = new C1.Win.C1Command.C1CommandLink();
            this.clkNgOnly = new C1.Win.C1Command.C1CommandLink();
            this.clkThinOut = new C1.Win.C1Command.C1CommandLink();
            this.clkDiffAutoZoom = new C1.Win.C1Command.C1CommandLink();
            this.clkDiffZoom = new C1.Win.C1Command.C1CommandLink();
            this.cctDiffZoom = new C1.Win.C1Command.C1CommandControl();
            this.cmbDiffZoom = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ZoomValueInputComboBox();
            this.ctbSubstantialCollation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdCollationToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbSubstantialCollation
            // 
            this.ctbSubstantialCollation.AccessibleName = "Tool Bar";
            this.ctbSubstantialCollation.CommandHolder = this.chdCollationToolBar;
            this.ctbSubstantialCollation.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkSubstantialView,
            this.clkLineView,
            this.clkNgOnly,
            this.clkThinOut,
            this.clkDiffAutoZoom,
            this.clkDiffZoom});
            this.ctbSubstantialCollation.Controls.Add(this.mLangInputInt1);
            this.ctbSubstantialCollation.Controls.Add(this.cmbDiffZoom);
            this.ctbSubstantialCollation.CustomizeOptions = ((C1.Win.C1Command.CustomizeOptionsFlags)(0));
            this.ctbSubstantialCollation.Location = new System.Drawing.Point(0, 0);
            this.ctbSubstantialCollation.Movable = false;
            this.ctbSubstantialCollation.Name = "ctbSubstantialCollation";
            this.ctbSubstantialCollation.Size = new System.Drawing.Size(241, 24);
            this.ctbSubstantialCollation.Text = "c1ToolBar1";
            this.ctbSubstantialCollation.VisualStyleBase = ((C1.Win.C1Command.VisualStyle)(11));
            // 
            // chdCollationToolBar
            // 
            this.chdCollationToolBar.Commands.Add(this.cctThinOut);
            this.chdCollationToolBar.Commands.Add(this.cctDiffZoom);
            this.chdCollationToolBar.Commands.Add(this.cmdNGOnly);
            this.chdCollationToolBar.Commands.Add(this.cmdSubstantialView);
            this.chdCollationToolBar.Commands.Add(this.cmdLineView);
            this.chdCollationToolBar.Commands.Add(this.cmdDiffAutoZoom);
            this.chdCollationToolBar.Owner = this;
            // 
            // cctThinOut
            // 
            this.cctThinOut.Control = this.mLangInputInt1;
            this.cctThinOut.Name = "cctThinOut";
            this.cctThinOut.UserData = "Res_DeviationThinOut";
            this.cctThinOut.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // mLangInputInt1
            // 
            this.mLangInputInt1.CalculatorResKey = "Res_DeviationThinOut";
            this.mLangInputInt1.Location = new System.Drawing.Point(79, 2);
            this.mLangInputInt1.Name = "mLangInputInt1";
            this.mLangInputInt1.Size = new System.Drawing.Size(40, 19);
            this.mLangInputInt1.TabIndex = 1;
            this.mLangInputInt1.TabStop = false;
            this.mLangInputInt1.Text = "mLangInputInt1";
            this.mLangInputInt1.TextChanged += new System.EventHandler(this.mLangInputInt1_TextChanged);
            // 
            // cmdNGOnly
            // 
            this.cmdNGOnly.Icon = ((System.Drawing.Icon)(oResources.GetObject("cmdNGOnly.Icon")));
            this.cmdNGOnly.Name = "cmdNGOnly";
            this.cmdNGOnly.UserData = "Res_NgOnlyDisplay";
            this.cmdNGOnly.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdNGOnly.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdNGOnly_Click);
            // 
            // cmdSubstantialView
            // 
            this.cmdSubstantialView.Icon = ((System.Drawing.Icon)(oResources.GetObject("cmdSubstantialView.Icon")));
            this.cmdSubstantialView.Name = "cmdSubstantialView";
            this.cmdSubstantialView.UserData = "Res_SubstantialCollation";
            this.cmdSubstantialView.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdSubstantialView.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdSubstantialView_Click);
            // 
            // cmdLineView
            // 
            this.cmdLineView.Icon = ((System.Drawing.Icon)(oResources.GetObject("cmdLineView.Icon")));
            this.cmdLineView.Name = "cmdLineView";
            this.cmdLineView.UserData = "Res_LineCollation";
            this.cmdLineView.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdLineView.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdLineView_Click);
            // 
            // cmdDiffAutoZoom
            // 
            this.cmdDiffAutoZoom.Icon = ((System.Drawing.Icon)(oResources.GetObject("cmdDiffAutoZoom.Icon")));
            this.cmdDiffAutoZoom.Name = "cmdDiffAutoZoom";
            this.cmdDiffAutoZoom.UserData = "Res_DifferenceLineAutoZoom";
            this.cmdDiffAutoZoom.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdDiffAutoZoom.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdDiffAutoZoom_Click);
            // 
            // clkSubstantialView
            // 
            this.clkSubstantialView.Command = this.cmdSubstantialView;
            this.clkSubstantialView.Delimiter = true;
            // 
            // clkLineView
            // 
            this.clkLineView.Command = this.cmdLineView;
            this.clkLineView.SortOrder = 1;
            // 
            // clkNgOnly
            // 
            this.clkNgOnly.Command = this.cmdNGOnly;
            this.clkNgOnly.Delimiter = true;
            this.clkNgOnly.SortOrder = 2;
            // 
            // clkThinOut
            // 
            this.clkThinOut.Command = this.cctThinOut;
            this.clkThinOut.SortOrder = 3;
            // 
            // clkDiffAutoZoom
            // 
            this.clkDiffAutoZoom.Command = this.cmdDiffAutoZoom;
            this.clkDiffAutoZoom.SortOrder = 4;
            // 
            // clkDiffZoom
            // 
            this.clkDiffZoom.Command = this.cctDiffZoom;
            this.clkDiffZoom.SortOrder = 5;
            // 
            // cctDiffZoom
            // 
            this.cctDiffZoom.Control = this.cmbDiffZoom;
            this.cctDiffZoom.Name = "cctDiffZoom";
            this.cctDiffZoom.UserData = "Res_DifferenceLineZoom";
            this.cctDiffZoom.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cmbDiffZoom
            // 
            this.cmbDiffZoom.CalculatorResKey = null;
            this.cmbDiffZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiffZoom.FormattingEnabled = true;
            this.cmbDiffZoom.Location = new System.Drawing.Point(145, 2);
            this.cmbDiffZoom.Name = "cmbDiffZoom";
            this.cmbDiffZoom.Size = new System.Drawing.Size(95, 20);
            this.cmbDiffZoom.TabIndex = 1;
            this.cmbDiffZoom.TabStop = false;
            this.cmbDiffZoom.SelectedIndexChanged += new System.EventHandler(this.cmbDiffZoom_SelectionChange);
            // 
            // CollationToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbSubstantialCollation);
            this.Name = "CollationToolBar";
            this.Size = new System.Drawing.Size(600, 24);
            this.ctbSubstantialCollation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdCollationToolBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Definitions
        /// <summary>
        /// Difference zoom choices in 1-2-5 steps from 1 to 10,000,000, 22 values in all, loaded
        /// into cmbDiffZoom by SetComboItems.
        /// </summary>
        private static double[] SelectableValues = new double[] {
        1,
        2,
        5,
        10,
        20,
        50,
        100,
        200,
        500,
        1000,
        2000,
        5000,
        10000,
        20000,
        50000,
        100000,
        200000,
        500000,
        1000000,
        2000000,
        5000000,
        10000000
        };
        #endregion
    }
}
