/*
 * A smart toolbar for a measurement-content frame, offering item selection, fill on/off, fill
 * colour, font, font colour and comment editing. Assigning FrameMeasureInfo copies the frame's
 * drawing conditions into the controls. Each user change clones the frame, changes the clone, and
 * passes a ContFrameUndoCommand holding the live frame and the clone to the base CommandItemEvent;
 * the handlers never change the live frame directly. Command captions are looked up from resource
 * IDs stored in each command's UserData. The comment-edit button depends on an option and on the
 * protection flag of the selected form's parent data, which SetCmdCommentEdit caches for the click
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.SmartToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.FrameData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.CommentEdit;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo
{
    /// <summary>
    /// 測定内容表スマートツールバー
    /// </summary>
    public class FrameMeasureInfoToolbar : SmartToolBarControl, SysCond.MultiLanguage.Component.IMLangComponent
    {
        /// <summary>ログ管理クラス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>親フレーム情報ゲッタ</summary>
        public FrameMeasureInfo FrameMeasureInfo
        {
            get { return moFrame; }
            set
            {
                // The setter refreshes every control straight away, so a null frame would fail in
                // InitSettings. The frame must be assigned before any button handler runs, because
                // every handler clones moFrame.
                moFrame = value;
                InitSettings();
            }
        }

        /// <summary>親フレーム情報</summary>
        private FrameMeasureInfo moFrame;

        /// <summary>[メンバ変数]スマートツールバー初期化フラグ</summary>
        private Boolean mtInitializeSmartToolbar;

        /// <summary>[メンバ変数]トップ親フォームレイアウト情報</summary>
        private IFormData moTopParentFormData;

        /// <summary>
        ///	FrameMeasureInfoToolbarクラスコンストラクタ
        /// </summary>
        public FrameMeasureInfoToolbar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// テキストサイズ設定処理
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public override void ChangeIconSize(int iIconSize)
        {
            // Only the toolbar's minimum button size follows the icon size.
            this.ctbMeasureInfo.MinButtonSize = iIconSize;
        }

        /// <summary>
        /// データ初期化設定処理
        /// </summary>
        private void InitSettings()
        {
            // The font control and both colour controls are set from the frame's current drawing
            // conditions.
            this.ctlFontSetting.InitData(moFrame.CondDrawMeasureInfo.FontStyleDataInfo.FontSet.FontSettings);
            this.ctlFontColor.Color = moFrame.CondDrawMeasureInfo.FontStyleDataInfo.FontColor;

            this.cmdFilledOnOff.Checked = moFrame.CondDrawMeasureInfo.Filled;
            // The fill colour picker is enabled only while fill is switched on.
            this.cctFillColor.Enabled = this.cmdFilledOnOff.Checked;

            this.ctlFillColor.Color = moFrame.CondDrawMeasureInfo.FrameBackgroundColor;


            // The comment-edit state is re-evaluated on every frame assignment, since the selected
            // form and its protection can change between assignments.
            SetCmdCommentEdit();

            // Until a visibility change has been seen, OnVisibleChanged is called by hand so
            // captions are loaded and the flag is set. After that, captions reload only on real
            // visibility changes.
            if (!mtInitializeSmartToolbar)
            {
                OnVisibleChanged(new EventArgs());
            }

            // The fill icon is refreshed after Checked has been set above, so it matches the new
            // frame.
            SetFillIcon();
        }

        /// <summary>
        /// コメント編集コマンド設定
        /// </summary>
        private void SetCmdCommentEdit()
        {
            // When the option is off, the button is hidden and its enabled state and cached form
            // data are left as they are.
            if (SysCond.OptionManage.OptionManager.IsCommon(SysCond.OptionManage.E_Option_Common.WorkContentsComment))
            {
                // オプション確認 
                this.cmdCommentEdit.Visible = true;
                // データ確認
                IFormData oFormData = GetConnectFormData();
                // With no selected form the button is disabled, and moTopParentFormData keeps
                // whatever value it had before.
                if (oFormData == null)
                {
                    this.cmdCommentEdit.Enabled = false;
                    return;
                }

                // The cast assumes the connected data derives from AbstractFormData; the parent's
                // IsProtect then decides whether comments can be edited.
                moTopParentFormData = ((AbstractFormData)oFormData).ParentFormData;
                if (moTopParentFormData.IsProtect == false)
                {
                    this.cmdCommentEdit.Enabled = true;
                }
                else
                {
                    this.cmdCommentEdit.Enabled = false;
                }
            }
            else
            {
                // オプション確認 
                this.cmdCommentEdit.Visible = false;
            }
        }

        /// <summary>
        /// トップフォームデータ取得
        /// </summary>
        /// <returns>IフォームData</returns>
        private IFormData GetConnectFormData()
        {
            // The frame's manager is cast to the content-analysis manager, whose form data manager
            // holds the rectangle-selection number.
            Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData.ContAnaManager oContAnaManager =
                ((Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData.ContAnaManager)moFrame.ContAnaManager());

            // データ選択位置にフォームデータが存在するかを確認する
            if (oContAnaManager.FormDataManager.RectSelectFormNumber < 0)
            {
                // A negative selection number means no form is selected, and the caller disables
                // comment editing.
                return null;
            }

            // データ位置がないときはmoContAnaManager.ConnectData(0)と接続
            IFormData oFormData;
            // Selection 0 and any positive selection both connect to the form at that number.
            if (oContAnaManager.FormDataManager.RectSelectFormNumber == 0)
            {
                oFormData = oContAnaManager.ConnectData(0);
            }
            else
            {
                oFormData = oContAnaManager.ConnectData(oContAnaManager.FormDataManager.RectSelectFormNumber);
            }

            // The origin form data is returned, and SetCmdCommentEdit then walks up from it
            // through ParentFormData.
            return ((AbstractFormData)oFormData).OriginFormData;
        }

        /// <summary>
        /// 塗りつぶしアイコン設定
        /// </summary>
        private void SetFillIcon()
        {
            // The selected-style icon is shown while the button is checked, and the plain icon
            // otherwise.
            if (this.cmdFilledOnOff.Checked)
            {
                this.cmdFilledOnOff.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Fill_Selected;
            }
            else
            {
                this.cmdFilledOnOff.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Fill;
            }
        }

        #region 多言語

        /// <summary>
        /// リソースデータ読込処理
        /// </summary>
        public void LoadResource()
        {
            string sResID;
            // Only commands with a non-empty string in UserData are relabelled, for example
            // "Res_SelectItems" on the item list command. cmdCommentEdit is relabelled too,
            // because it is also in the holder.
            foreach (C1.Win.C1Command.C1Command oCmd in this.chdMeasureInfo.Commands)
            {
                sResID = oCmd.UserData as string;
                if (!string.IsNullOrEmpty(sResID))
                {
                    oCmd.Text = ResManager.GetString(sResID);
                    // The tooltip always repeats the localised caption.
                    oCmd.ToolTipText = oCmd.Text;
                }
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 点名一覧リストボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void cmdCheckList_Click(object sender, ClickEventArgs e)
        {
            // Each handler logs its own message ID before building its command.
            moTimsLog.Info("I0120854");
            // The dialog edits a clone, so cancelling leaves the live frame untouched.
            FrameMeasureInfo oChangeParam = (FrameMeasureInfo)moFrame.Clone();

            using (FrmMeasureInfoSelectItems oFrm = new FrmMeasureInfoSelectItems())
            {
                oFrm.FrameMeasureInfo = oChangeParam;
                oFrm.InitData();

                if (DialogResult.OK == oFrm.ShowDialog())
                {
                    // On OK the dialog's choices are written into the clone, and the page top
                    // record is reset to 0 so the table starts again from its first record.
                    oFrm.GetData();
                    oChangeParam.CondDrawMeasureInfo.CurrentPageTopRecord = 0;
                    base.CommandItemEvent(new ContFrameUndoCommand(moFrame, oChangeParam));
                }
            }
        }

        /// <summary>
        /// フォント色変更通知イベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void ctlFontColor_ChangeColorEvent(object sender, EventArgs e)
        {
            moTimsLog.Info("I0120852");
            FrameMeasureInfo oChangeParam = (FrameMeasureInfo)moFrame.Clone();
            // Only the font colour differs between the clone and the live frame in this command.
            oChangeParam.CondDrawMeasureInfo.FontStyleDataInfo.FontColor = this.ctlFontColor.Color;

            ContFrameUndoCommand oContFrameUndoCommand = new ContFrameUndoCommand(moFrame, oChangeParam);
            base.CommandItemEvent(oContFrameUndoCommand);
        }

        /// <summary>
        /// フォント変更通知イベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        void ctlFontSetting_ChangeFontEvent(object sender, EventArgs e)
        {
            moTimsLog.Info("I0120851");
            FrameMeasureInfo oChangeParam = (FrameMeasureInfo)moFrame.Clone();
            // The font control's settings are copied into the clone's font settings rather than
            // replacing that object.
            oChangeParam.CondDrawMeasureInfo.FontStyleDataInfo.FontSet.FontSettings.Copy(this.ctlFontSetting.FontData);

            ContFrameUndoCommand oContFrameUndoCommand = new ContFrameUndoCommand(moFrame, oChangeParam);
            base.CommandItemEvent(oContFrameUndoCommand);
        }

        /// <summary>
        /// 各種コマンド選択通知イベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            // This forwards selection of every command except cmdCommentEdit, which has no Select
            // handler wired.
            base.CommandSelect((C1.Win.C1Command.C1Command)sender);
        }

        /// <summary>
        /// 背景色変更通知イベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void ctlFillColor_ChangeColorEvent(object sender, EventArgs e)
        {
            moTimsLog.Info("I0120856");
            FrameMeasureInfo param = (FrameMeasureInfo)moFrame.Clone();
            // The clone carries the picked background colour; the fill on/off state is left
            // unchanged.
            param.CondDrawMeasureInfo.FrameBackgroundColor = this.ctlFillColor.Color;

            ContFrameUndoCommand oContFrameUndoCommand = new ContFrameUndoCommand(moFrame, param);
            base.CommandItemEvent(oContFrameUndoCommand);
        }

        /// <summary>
        /// 塗りつぶしありなしボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void cmdFilledOnOff_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120855");
            FrameMeasureInfo param = (FrameMeasureInfo)moFrame.Clone();
            // The new Filled value is the negation of the button's current Checked state; this
            // handler does not change Checked itself.
            param.CondDrawMeasureInfo.Filled = !this.cmdFilledOnOff.Checked;

            ContFrameUndoCommand oContFrameUndoCommand = new ContFrameUndoCommand(moFrame, param);
            base.CommandItemEvent(oContFrameUndoCommand);

            // The icon is recomputed from Checked as it stands after the command has been passed
            // to the base.
            SetFillIcon();
        }

        /// <summary>
        /// コメント編集クリックイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void cmdCommentEdit_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120857");
            using (FrmCommentEdit oFrm = new FrmCommentEdit())
            {
                // This uses the top parent form data cached by SetCmdCommentEdit, which enables
                // the button only after that value is set from an unprotected form.
                oFrm.InitData(this.moTopParentFormData.MeasureComments);
                if (DialogResult.OK == oFrm.ShowDialog())
                {
                    // On OK the edited comments go to the base as a CommandCommentsEdit for the
                    // cached parent form data.
                    base.CommandItemEvent(new CommandCommentsEdit(this.moTopParentFormData, oFrm.CommentDataGet()));
                }
            }
        }

        /// <summary>
        /// [オーバライド]表示変更通知処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Setting this flag stops InitSettings from calling OnVisibleChanged again.
            mtInitializeSmartToolbar = true;

            // Captions are reloaded on every visibility change.
            LoadResource();
        }

        /// <summary>
        /// [オーバライド]窓開放ハンドラ
        /// </summary>
        /// <param name="disposing">開放中か</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released before the base control's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This holder owns all six commands, and LoadResource walks its Commands collection.
        /// </summary>
        private C1.Win.C1Command.C1CommandHolder chdMeasureInfo;
        private C1.Win.C1Command.C1ToolBar ctbMeasureInfo;
        private C1.Win.C1Command.C1CommandLink clkCheckList;
        private C1.Win.C1Command.C1Command cmdCheckList;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarFont ctlFontSetting;
        private C1.Win.C1Command.C1CommandControl cctFontSetting;
        private C1.Win.C1Command.C1CommandLink clkFontSetting;
        private C1.Win.C1Command.C1CommandControl cctFontColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor ctlFontColor;
        private C1.Win.C1Command.C1CommandLink clkFontColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor ctlFillColor;
        private C1.Win.C1Command.C1CommandControl cctFillColor;
        private C1.Win.C1Command.C1Command cmdFilledOnOff;
        private C1.Win.C1Command.C1CommandLink clkFilledOnOff;
        private C1.Win.C1Command.C1CommandLink clkFillColor;
        private C1.Win.C1Command.C1Command cmdCommentEdit;
        private C1.Win.C1Command.C1CommandLink clkCommentEdit;

        /// <summary>
        /// [コンポーネント] コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameMeasureInfoToolbar));
            this.ctbMeasureInfo = new C1.Win.C1Command.C1ToolBar();
            this.chdMeasureInfo = new C1.Win.C1Command.C1CommandHolder();
            this.cmdCheckList = new C1.Win.C1Command.C1Command();
            this.cctFontSetting = new C1.Win.C1Command.C1CommandControl();
            this.ctlFontSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarFont();
            this.cctFontColor = new C1.Win.C1Command.C1CommandControl();
            this.ctlFontColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor();
            this.cctFillColor = new C1.Win.C1Command.C1CommandControl();
            this.ctlFillColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor();
            this.cmdFilledOnOff = new C1.Win.C1Command.C1Command();
            this.cmdCommentEdit = new C1.Win.C1Command.C1Command();
            this.clkCheckList = new C1.Win.C1Command.C1CommandLink();
            this.clkFilledOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkFillColor = new C1.Win.C1Command.C1CommandLink();
            this.clkFontSetting = new C1.Win.C1Command.C1CommandLink();
            this.clkFontColor = new C1.Win.C1Command.C1CommandLink();
            this.clkCommentEdit = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasureInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdMeasureInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbMeasureInfo
            // 
            this.ctbMeasureInfo.AccessibleName = "Tool Bar";
            this.ctbMeasureInfo.CommandHolder = this.chdMeasureInfo;
            this.ctbMeasureInfo.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkCheckList,
            this.clkFilledOnOff,
            this.clkFillColor,
            this.clkFontSetting,
            this.clkFontColor,
            this.clkCommentEdit});
            this.ctbMeasureInfo.Controls.Add(this.ctlFontColor);
            this.ctbMeasureInfo.Controls.Add(this.ctlFontSetting);
            this.ctbMeasureInfo.Controls.Add(this.ctlFillColor);
            this.ctbMeasureInfo.Location = new System.Drawing.Point(0, 0);
            this.ctbMeasureInfo.Movable = false;
            this.ctbMeasureInfo.Name = "ctbMeasureInfo";
            this.ctbMeasureInfo.Size = new System.Drawing.Size(153, 24);
            this.ctbMeasureInfo.Text = "c1ToolBar1";
            this.ctbMeasureInfo.Wrap = true;
            // 
            // chdMeasureInfo
            // 
            this.chdMeasureInfo.Commands.Add(this.cmdCheckList);
            this.chdMeasureInfo.Commands.Add(this.cctFontSetting);
            this.chdMeasureInfo.Commands.Add(this.cctFontColor);
            this.chdMeasureInfo.Commands.Add(this.cctFillColor);
            this.chdMeasureInfo.Commands.Add(this.cmdFilledOnOff);
            this.chdMeasureInfo.Commands.Add(this.cmdCommentEdit);
            this.chdMeasureInfo.Owner = this;
            // 
            // cmdCheckList
            // 
            this.cmdCheckList.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCheckList.Icon")));
            this.cmdCheckList.Name = "cmdCheckList";
            this.cmdCheckList.ShortcutText = "";
            this.cmdCheckList.UserData = "Res_SelectItems";
            this.cmdCheckList.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdCheckList_Click);
            this.cmdCheckList.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cctFontSetting
            // 
            this.cctFontSetting.Control = this.ctlFontSetting;
            this.cctFontSetting.Name = "cctFontSetting";
            this.cctFontSetting.ShortcutText = "";
            this.cctFontSetting.UserData = "Res_FontSetting";
            this.cctFontSetting.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // ctlFontSetting
            // 
            this.ctlFontSetting.BackColor = System.Drawing.SystemColors.Control;
            this.ctlFontSetting.Image = ((System.Drawing.Image)(resources.GetObject("ctlFontSetting.Image")));
            this.ctlFontSetting.Location = new System.Drawing.Point(80, 2);
            this.ctlFontSetting.Name = "ctlFontSetting";
            this.ctlFontSetting.Size = new System.Drawing.Size(20, 20);
            this.ctlFontSetting.TabIndex = 1;
            this.ctlFontSetting.TabStop = false;
            this.ctlFontSetting.UseVisualStyleBackColor = false;
            this.ctlFontSetting.ChangeFontEvent += new System.EventHandler<System.EventArgs>(this.ctlFontSetting_ChangeFontEvent);
            // 
            // cctFontColor
            // 
            this.cctFontColor.Control = this.ctlFontColor;
            this.cctFontColor.Name = "cctFontColor";
            this.cctFontColor.ShortcutText = "";
            this.cctFontColor.UserData = "Res_FontColor";
            this.cctFontColor.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // ctlFontColor
            // 
            this.ctlFontColor.BackColor = System.Drawing.Color.Blue;
            this.ctlFontColor.Color = System.Drawing.Color.Blue;
            this.ctlFontColor.Location = new System.Drawing.Point(104, 2);
            this.ctlFontColor.Name = "ctlFontColor";
            this.ctlFontColor.Size = new System.Drawing.Size(20, 20);
            this.ctlFontColor.TabIndex = 3;
            this.ctlFontColor.TabStop = false;
            this.ctlFontColor.UseVisualStyleBackColor = true;
            this.ctlFontColor.ChangeColorEvent += new System.EventHandler<System.EventArgs>(this.ctlFontColor_ChangeColorEvent);
            // 
            // cctFillColor
            // 
            this.cctFillColor.Control = this.ctlFillColor;
            this.cctFillColor.Name = "cctFillColor";
            this.cctFillColor.ShortcutText = "";
            this.cctFillColor.UserData = "Res_FillColor";
            this.cctFillColor.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // ctlFillColor
            // 
            this.ctlFillColor.BackColor = System.Drawing.Color.Blue;
            this.ctlFillColor.Color = System.Drawing.Color.Blue;
            this.ctlFillColor.Location = new System.Drawing.Point(53, 2);
            this.ctlFillColor.Name = "ctlFillColor";
            this.ctlFillColor.Size = new System.Drawing.Size(20, 20);
            this.ctlFillColor.TabIndex = 1;
            this.ctlFillColor.TabStop = false;
            this.ctlFillColor.UseVisualStyleBackColor = true;
            this.ctlFillColor.ChangeColorEvent += new System.EventHandler<System.EventArgs>(this.ctlFillColor_ChangeColorEvent);
            // 
            // cmdFilledOnOff
            // 
            this.cmdFilledOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFilledOnOff.Icon")));
            this.cmdFilledOnOff.Name = "cmdFilledOnOff";
            this.cmdFilledOnOff.ShortcutText = "";
            this.cmdFilledOnOff.UserData = "Res_FilledOnOff";
            this.cmdFilledOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdFilledOnOff_Click);
            this.cmdFilledOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cmdCommentEdit
            // 
            this.cmdCommentEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCommentEdit.Icon")));
            this.cmdCommentEdit.Name = "cmdCommentEdit";
            this.cmdCommentEdit.ShortcutText = "";
            this.cmdCommentEdit.UserData = "Res_CommentsEdit";
            this.cmdCommentEdit.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdCommentEdit_Click);
            // 
            // clkCheckList
            // 
            this.clkCheckList.Command = this.cmdCheckList;
            // 
            // clkFilledOnOff
            // 
            this.clkFilledOnOff.Command = this.cmdFilledOnOff;
            this.clkFilledOnOff.Delimiter = true;
            this.clkFilledOnOff.SortOrder = 1;
            this.clkFilledOnOff.Text = "新規コマンド";
            // 
            // clkFillColor
            // 
            this.clkFillColor.Command = this.cctFillColor;
            this.clkFillColor.SortOrder = 2;
            // 
            // clkFontSetting
            // 
            this.clkFontSetting.Command = this.cctFontSetting;
            this.clkFontSetting.Delimiter = true;
            this.clkFontSetting.SortOrder = 3;
            // 
            // clkFontColor
            // 
            this.clkFontColor.Command = this.cctFontColor;
            this.clkFontColor.SortOrder = 4;
            // 
            // clkCommentEdit
            // 
            this.clkCommentEdit.Command = this.cmdCommentEdit;
            this.clkCommentEdit.Delimiter = true;
            this.clkCommentEdit.SortOrder = 5;
            this.clkCommentEdit.Text = "コマンド編集";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            this.Controls.Add(this.ctbMeasureInfo);
            this.Name = "FrameMeasureInfoToolbar";
            this.Size = new System.Drawing.Size(756, 24);
            this.ctbMeasureInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdMeasureInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
