/*
 * Keeps a toolbar in step with one calculation-result frame and turns each button press into an
 * undoable edit. Assigning the FrameCalcResult property copies the frame's grid, fill and
 * fill-colour settings onto the buttons. It must be assigned before any handler or
 * CheckFrameActive runs, since they all dereference the frame. Most edit handlers clone the frame,
 * change the clone, and pass an undo command holding the original and the clone to the inherited
 * CommandItemEvent. The display-edit button instead switches the document's double-click edit mode
 * directly. Button texts come from resource keys stored in each command's UserData.
 */
using System;

using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.Document.Command;

using Brasanor.Selrazo.Tims.ContAna.Properties;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    /// <summary>
    /// 演算・計算項目ツールバー
    /// </summary>
    public partial class FrameCalcResultToolbar : Document.SmartToolBar.SmartToolBarControl, SysCond.MultiLanguage.Component.IMLangComponent
    {
        /// <summary>
        /// ログ出力
        /// </summary>
        private static readonly Log.TimsLogger moTimsLog = Log.TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 演算・計算項目
        /// </summary>
        private FrameCalcResult moFrame = null;

        /// <summary>
        /// 演算・計算項目
        /// </summary>
        public FrameCalcResult FrameCalcResult
        {
            get
            {
                return this.moFrame;
            }
            set
            {
                this.moFrame = value;
                // Button states are refreshed from the new frame at once, so the value must not be
                // null: InitSettings reads its members straight away.
                this.InitSettings();
            }
        }

        /// <summary>
        /// スマートツールバー初期化フラグ
        /// </summary>
        private bool mtInitializeSmartToolbar = false;

        /// <summary>
        /// 生成子(引数ありだと*.Designer.csで生成できないので引数なし)
        /// </summary>
        public FrameCalcResultToolbar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// モーダル時の対応
        /// モーダル化でフォーカスアウトするとスイッチが押されているように見えてしまうので
        /// Form.Closingイベント前にコールする
        /// </summary>
        public void CheckFrameActive()
        {
            // Resyncs the switch with the frame control's real visibility, so a focus loss while
            // modal does not leave it looking pressed.
            this.cmdDisplayEdit.Pressed = this.moFrame.FrameControl().Visible;
        }

        /// <summary>
        /// アイコンサイズ変更
        /// </summary>
        /// <param name="iIconSize"></param>
        public override void ChangeIconSize(int iIconSize)
        {
            this.ctbCalcResult.MinButtonSize = iIconSize;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitSettings()
        {
            // 格子
            this.cmdDisplayGrid.Checked = this.moFrame.DisplayGrid;

            // 塗りつぶし
            this.cmdFilledOnOff.Checked = this.moFrame.CondDrawCalcResult.Filled;

            //  塗りつぶし色
            this.ctlFillColor.Color = this.moFrame.CondDrawCalcResult.FrameBackgroundColor;
            // The colour picker is usable only while filling is on, matching the checked state
            // just set.
            this.cctFillColor.Enabled = this.cmdFilledOnOff.Checked;

            // スマートツールバー未初期化の場合は初期化する
            if(this.mtInitializeSmartToolbar == false)
            {
                // If the toolbar has never become visible, this runs the visibility path once,
                // which marks it initialised and loads the button texts.
                this.OnVisibleChanged(new EventArgs());
            }

            // アイコン変更
            this.SetDisplayGridIcon();
            // Icons are chosen from the Checked values set above, so these calls must stay after
            // them.
            this.SetFillIcon();
        }

        /// <summary>
        /// DisplayGridのアイコン変更
        /// </summary>
        private void SetDisplayGridIcon()
        {
            if(this.cmdDisplayGrid.Checked)
            {
                this.cmdDisplayGrid.Icon = Resources.Grid_Selected;
            }
            else
            {
                this.cmdDisplayGrid.Icon = Resources.Grid;
            }
        }

        /// <summary>
        /// FillのOn,Offアイコン変更
        /// </summary>
        private void SetFillIcon()
        {
            if(this.cmdFilledOnOff.Checked)
            {
                this.cmdFilledOnOff.Icon = Resources.Fill_Selected;
            }
            else
            {
                this.cmdFilledOnOff.Icon = Resources.Fill;
            }
        }

        /// <summary>
        /// オブジェクトに表示する文字列をリソースから読み込む
        /// </summary>
        public void LoadResource()
        {
            // Every command in the holder is visited, the colour-picker command included; UserData
            // holds its resource key, e.g. "Res_Grid".
            foreach(C1Command buttonItem in this.chdCalcResult.Commands)
            {
                // UserDataにレスキーを保存しているので、それを参照する
                string strResKey = buttonItem.UserData as string;
                // Commands without a string key keep whatever text they already have.
                if(string.IsNullOrEmpty(strResKey) == false)
                {
                    buttonItem.Text = SysCond.MultiLanguage.ResManager.GetString(strResKey);
                    // The tooltip always repeats the localised text.
                    buttonItem.ToolTipText = buttonItem.Text;
                }
            }
        }

        #region コントロールイベント

        /// <summary>
        /// 演算･計算項目数値フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdFontSetting_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120901");

            // The dialog works on a clone, so the live frame is untouched until the undo command
            // is applied; on cancel the clone is simply dropped.
            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();

            //  ダイアログ作成
            using(var oCondForm = new ContAnaCond.CompositeItem.ParameterStyle.FrmParamStyle())
            {
                oCondForm.ResKey = "Res_FontSettings";
                //  データ設定
                oCondForm.AddStyleData(stOldDrawData.CondDrawCalcResult.CondReferenceInfoStyle.ParamStyleReferenceData);
                oCondForm.AddStyleData(stOldDrawData.CondDrawCalcResult.CondReferenceInfoStyle.ParamStyleAnalysisData);
                // This style object is handed to the dialog and later written back, so edits made
                // to it in the dialog reach the clone.
                var stFontStyle = stOldDrawData.CondDrawCalcResult.FontStyleDataConv;
                oCondForm.AddStyleData(stFontStyle);
                //  ダイアログ表示
                oCondForm.ShowDialog();
                //  キャンセルの場合は変更無し
                if(oCondForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The edited style is assigned back through the FontStyleDataConv setter only
                    // after OK.
                    stOldDrawData.CondDrawCalcResult.FontStyleDataConv = stFontStyle;
                    // The original frame and the edited clone are passed together, leaving how the
                    // change is applied and undone to the command.
                    this.CommandItemEvent(
                        new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                            this.moFrame,
                            stOldDrawData));
                }
            }
        }

        /// <summary>
        /// 表示エレメントボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActualDisp_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120904");

            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();

            //  ダイアログ作成
            using(var oCondForm = new FrameData.FrmCalcResultSelectColumns())
            {
                //  データ表示
                oCondForm.Frame = stOldDrawData;
                // Fills the dialog from the clone before it is shown.
                oCondForm.InitData();

                //  ダイアログ表示
                if(System.Windows.Forms.DialogResult.OK == oCondForm.ShowDialog())
                {
                    //  データ読み込み(OKボタンでしか反映しない)
                    oCondForm.GetData();
                    // GetData has just copied the dialog's choices into the clone, so the command
                    // receives the edited copy.
                    this.CommandItemEvent(
                        new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                            this.moFrame,
                            stOldDrawData));
                }
            }
        }

        /// <summary>
        /// ボタン入力時に使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            // The cast assumes the sender is a C1Command. The display-edit command is not wired to
            // this handler.
            this.CommandSelect((C1.Win.C1Command.C1Command)sender);
        }

        /// <summary>
        /// Fillボックスが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdFilledOnOff_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120906");

            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();

            // The new state is the inverse of the button's current state, e.g. Checked true gives
            // Filled false; the button's Checked itself is not changed here.
            stOldDrawData.CondDrawCalcResult.Filled = !this.cmdFilledOnOff.Checked;

            // The picker is enabled from the new value right away, before the command is raised.
            this.cctFillColor.Enabled = stOldDrawData.CondDrawCalcResult.Filled;

            this.CommandItemEvent(
                new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                    this.moFrame,
                    stOldDrawData));

            // The icon follows cmdFilledOnOff.Checked as it stands after the command, so it
            // changes only if Checked was updated during CommandItemEvent.
            this.SetFillIcon();
        }

        /// <summary>
        /// 画面の塗りつぶし色ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlFillColor_ChangeColorEvent(object sender, EventArgs e)
        {
            moTimsLog.Info("I0120909");

            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();
            // When this event fires, the picker already holds the chosen colour, which is copied
            // into the clone.
            stOldDrawData.CondDrawCalcResult.FrameBackgroundColor = this.ctlFillColor.Color;

            this.CommandItemEvent(
                new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                    this.moFrame,
                    stOldDrawData));

        }

        /// <summary>
        /// DisplayGridのアイコンが押下された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDisplayGrid_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120907");

            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();

            // As with filling, the clone gets the opposite of the button's current Checked value.
            stOldDrawData.DisplayGrid = !this.cmdDisplayGrid.Checked;

            this.CommandItemEvent(
                new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                    this.moFrame,
                    stOldDrawData));

            // The icon reflects Checked after the command has been raised.
            this.SetDisplayGridIcon();
        }

        /// <summary>
        /// ビューにフィットのアイコンが押下された時
        /// 用紙の真ん中に演算･計算項目を配置する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdFitDisplay_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120908");

            var stOldDrawData = (FrameCalcResult)this.moFrame.Clone();

            // Only a flag is set on the clone; the actual centring happens wherever the flag is
            // read.
            stOldDrawData.FitDisplayFlag = true;
            this.CommandItemEvent(
                new ContAnaMenu.Common.SmartToolBar.ContFrameUndoCommand(
                    this.moFrame,
                    stOldDrawData));
        }

        /// <summary>
        /// 表示編集のボタンが押下された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDisplayEdit_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0120905");

            // Pressed is toggled by hand and acts as the switch's state; CheckFrameActive can
            // reset it from the frame control's visibility.
            this.cmdDisplayEdit.Pressed = !this.cmdDisplayEdit.Pressed;

            if(this.cmdDisplayEdit.Pressed)
            {
                // 表示編集状態に遷移する
                this.moFrame.Document.DocumentControl.ActiveDblClickFrame(this.moFrame);
            }
            else
            {
                // 非表示編集状態に遷移し、表示編集状態で演算･計算項目により編集された内容を反映する
                this.moFrame.Document.DocumentControl.NonActiveDblClickFrame();
                // After leaving edit mode, the frame is redrawn so edits made while editing show
                // up.
                this.moFrame.DisplayFrame();
            }
        }

        /// <summary>
        /// ツールバーのVisibleが変更された場合
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Runs on every visibility change, hiding included, so resources are reloaded each
            // time and the flag never returns to false.
            base.OnVisibleChanged(e);

            // ツールバー表示時はスマートツールバー初期化済みと判定する
            this.mtInitializeSmartToolbar = true;
            // ツールバー表示時にリソースを読み込む
            // (グローバルでリソース読み込みしているが、再度読み込んでいる)
            this.LoadResource();
        }
        #endregion コントロールイベント

        /// <summary>
        /// 使用されているリソースに後始末を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if it exists;
            // the base class then releases the rest.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
