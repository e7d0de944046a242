/*
 * Toolbar for a frame that shows collation results. Assigning the FrameCollationResult property
 * copies the frame's grid, fill and background-colour settings into the toolbar commands. Every
 * setting handler follows the same pattern: clone the current frame, change only the clone, then
 * pass the original and the clone to CommandItemEvent as a ContFrameUndoCommand. The edit button
 * instead calls the frame's document control directly. The property must be set before any button
 * is used, because every handler dereferences moFrame without checking for null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.SmartToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    /// <summary>
    /// 輪郭解析結果のツールバー想定
    /// </summary>
    public partial class FrameCollationResultToolbar : SmartToolBarControl, SysCond.MultiLanguage.Component.IMLangComponent
    {
        #region  プライベート変数部
        /// <summary>
        /// TimsLogger
        /// </summary>
        private static readonly TimsLogger moTimsLog =
            TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// FrameCollationResultインスタンス
        /// </summary>
        private FrameCollationResult moFrame;

        /// <summary>
        /// ツールバー初期化済みフラグ
        /// </summary>
        private bool mtInitializeSmartToolbar;
        #endregion

        #region プロパティ部
        /// <summary>
        /// プロパティ：Frame 輪郭解析結果オブジェクト
        /// </summary>
        public FrameCollationResult FrameCollationResult
        {
            // Returns the same object that was assigned. The handlers below never replace moFrame;
            // they only clone it.
            get
            {
                return moFrame;
            }
            set
            {
                moFrame = value;
                // Each assignment rereads the toolbar state from the new frame, so assigning null
                // throws inside InitSettings when it reads DisplayGrid.
                InitSettings();
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 輪郭解析結果のツールバー
        /// </summary>
        public FrameCollationResultToolbar()
            : base()
        {
            //デザイナ初期化
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 枠がアクティブかをチェックし、アクティブならクリックイベント状態としてチェックがおされている状態
        /// </summary>
        public void CheckFrameActive()
        {
            // The button shows as pressed exactly when the frame's own control is visible, so this
            // state follows the frame rather than any earlier click.
            cmdDisplayEdit.Pressed = moFrame.FrameControl().Visible;
        }

        /// <summary>
        /// 描画部サイズ変更イベント
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public override void ChangeIconSize(int iIconSize)
        {
            // The minimum button size applies to every link on the bar, including the colour
            // picker slot.
            ctbCalcResult.MinButtonSize = iIconSize;
        }

        /// <summary>
        /// 輪郭解析結果の情報により初期化
        /// </summary>
        private void InitSettings()
        {
            // The checked states are set first because SetDisplayGridIcon and SetFillIcon at the
            // end read Checked to choose their icons.
            cmdDisplayGrid.Checked = moFrame.DisplayGrid;

            // 塗りつぶし
            cmdFilledOnOff.Checked = moFrame.CondDrawCollationResult.Filled;
            // The colour picker is usable only while fill is on. For example, Filled = false
            // leaves cctFillColor disabled, so the colour cannot be changed until fill is switched
            // back on.
            cctFillColor.Enabled = cmdFilledOnOff.Checked;
            // 背景色
            ctlFillColor.Color = moFrame.CondDrawCollationResult.FrameBackgroundColor;

            // Until the bar has had a visibility change, OnVisibleChanged is raised here by hand
            // so command texts are loaded even before the bar is shown. That call sets
            // mtInitializeSmartToolbar, so later assignments skip this step.
            if ( !mtInitializeSmartToolbar )
            {
                OnVisibleChanged( new EventArgs() );
            }

            SetDisplayGridIcon();
            SetFillIcon();
        }

        /// <summary>
        /// グリッドの表示状態をツールバーのアイコンに反映する。
        /// </summary>
        private void SetDisplayGridIcon()
        {
            // Checked selects the highlighted grid icon and unchecked selects the plain one, so
            // the icon always matches the last value written to Checked.
            if ( cmdDisplayGrid.Checked )
            {
                cmdDisplayGrid.Icon = Properties.Resources.Grid_Selected;
            }
            else
            {
                cmdDisplayGrid.Icon = Properties.Resources.Grid;

            }
        }

        /// <summary>
        /// 塗りつぶしをツールバーのアイコンに反映する。
        /// </summary>
        private void SetFillIcon()
        {
            // Uses the same checked-to-icon mapping as the grid icon, driven by
            // cmdFilledOnOff.Checked.
            if ( cmdFilledOnOff.Checked )
            {
                cmdFilledOnOff.Icon = Properties.Resources.Fill_Selected;
            }
            else
            {
                cmdFilledOnOff.Icon = Properties.Resources.Fill;

            }
        }
        #endregion

        #region IMLangComponent メンバ
        /// <summary>
        /// コマンドの表示文字列をリソースから読み込む
        /// </summary>
        public void LoadResource()
        {
            // Walks every command in the holder, including the colour picker's command control,
            // because the designer put the resource key for each one in UserData.
            foreach ( C1Command c1c in chdCalcResult.Commands )
            {
                if ( c1c.UserData is string )
                {
                    string szResKey = c1c.UserData as string;
                    // A command whose UserData is null, not a string, or an empty string keeps its
                    // current text and tooltip.
                    if ( !string.IsNullOrEmpty( szResKey ) )
                    {
                        c1c.Text = ResManager.GetString( szResKey );
                        // The tooltip is set to the same localised text as the caption.
                        c1c.ToolTipText = c1c.Text;
                    }
                }
            }
        }
        #endregion

        #region プライベートイベント　ハンドラ部

        /// <summary>
        /// フォント設定ボタンイベント
        /// </summary>
        private void cmdFontSetting_Click( object sender, ClickEventArgs e )
        {
            moTimsLog.Info( "I0120901" );

            // Works on a clone so nothing the dialog edits reaches moFrame unless the user
            // confirms with OK; on cancel the clone is simply dropped.
            FrameCollationResult FrameCollationResultNew = (FrameCollationResult)moFrame.Clone();
            using ( FrmParamStyle frmStyleSetting = new FrmParamStyle() )
            {
                //フォーム設定
                frmStyleSetting.ResKey = "Res_FontSettings";
                frmStyleSetting.AddStyleData( FrameCollationResultNew.CondDrawCollationResult.CondReferenceInfoStyle.ParamStyleReferenceData );
                frmStyleSetting.AddStyleData( FrameCollationResultNew.CondDrawCollationResult.CondReferenceInfoStyle.ParamStyleAnalysisData );
                // The collation font style is held in a local so that, after OK, the same object
                // can be assigned back through FontStyleDataConv at 413. The reference and
                // analysis styles are not assigned back here.
                ParamStyleData paramStyleCollation = FrameCollationResultNew.CondDrawCollationResult.FontStyleDataConv;
                frmStyleSetting.AddStyleData( paramStyleCollation );

                frmStyleSetting.ShowDialog();

                // Only OK creates an undo command; any other result leaves the frame unchanged.
                if ( frmStyleSetting.DialogResult == DialogResult.OK )
                {
                    FrameCollationResultNew.CondDrawCollationResult.FontStyleDataConv = paramStyleCollation;
                    // The original frame and the edited clone are passed together, so the command
                    // has both the before and after state.
                    CommandItemEvent( new ContFrameUndoCommand( moFrame, FrameCollationResultNew ) );
                }
            }
        }

        /// <summary>
        /// 計算結果表示　ハンドラ
        /// </summary>
        /// <param name="sender">イベントを実行した本人</param>
        /// <param name="e">イベントの情報</param>
        private void btnActualDisp_Click( object sender, ClickEventArgs e )
        {
            moTimsLog.Info( "I0120954" );

            //アンドゥ情報作成
            FrameCollationResult FrameCollationResultNew = (FrameCollationResult)moFrame.Clone();

            // 計算結果表示
            using ( Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FrameData.
                FrmCollationResultSelectColumns frmCollationResultSelectColumn = new
                Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FrameData.
                    FrmCollationResultSelectColumns() )
            {
                //フォーム設定
                frmCollationResultSelectColumn.FrameCollationResult = FrameCollationResultNew;
                // InitData fills the check list from the clone and must run before ShowDialog.
                // After OK, GetData writes the check marks back into that same clone.
                frmCollationResultSelectColumn.InitData();

                if ( DialogResult.OK == frmCollationResultSelectColumn.ShowDialog() )
                {
                    //ダイアログの情報を設定
                    frmCollationResultSelectColumn.GetData();

                    //アンドゥコマンド実行
                    CommandItemEvent( new ContFrameUndoCommand( moFrame, FrameCollationResultNew ) );
                }
            }
        }

        /// <summary>
        /// フォーカス移動、キー操作実行後処理部
        /// </summary>
        /// <param name="sender">イベントを実行した本人</param>
        /// <param name="e">イベントの情報</param>
        private void OnCommandSelect( object sender, EventArgs e )
        {
            //フォーカス時に文字列を選択状態にする
            this.CommandSelect( (C1Command)sender );
        }

        /// <summary>
        /// 塗りつぶし切り替えボタンイベント
        /// </summary>
        private void cmdFilledOnOff_Click( object sender, ClickEventArgs e )
        {
            // The four handlers that follow all log their own message id, clone moFrame, change
            // one property on the clone and send a ContFrameUndoCommand.
            moTimsLog.Info( "I0120956" );

            //アンドゥ情報作成
            FrameCollationResult olFrameCollationResultNew = (FrameCollationResult)moFrame.Clone();

            // The new fill value is the opposite of the button's current Checked state, so Checked
            // = true gives Filled = false. This handler does not change Checked itself.
            olFrameCollationResultNew.CondDrawCollationResult.Filled = !cmdFilledOnOff.Checked;

            // 塗りつぶし色を選択できるようにする
            cctFillColor.Enabled = olFrameCollationResultNew.CondDrawCollationResult.Filled;

            // アンドゥ実行
            CommandItemEvent( new ContFrameUndoCommand( moFrame, olFrameCollationResultNew ) );

            // アイコンの切り替え
            SetFillIcon();
        }

        /// <summary>
        /// 背景色切り替えイベント
        /// </summary>
        private void ctlFillColor_ChangeColorEvent( object sender, EventArgs e )
        {
            moTimsLog.Info( "I0120959" );

            //アンドゥ情報作成
            FrameCollationResult olFrameCollationResultNew = (FrameCollationResult)moFrame.Clone();

            // The colour is read from the picker after its change event, so the clone receives the
            // colour the user just chose.
            olFrameCollationResultNew.CondDrawCollationResult.FrameBackgroundColor = ctlFillColor.Color;

            // アンドゥ実行
            CommandItemEvent( new ContFrameUndoCommand( moFrame, olFrameCollationResultNew ) );
        }

        /// <summary>
        /// 格子ボタン押下イベント
        /// </summary>
        private void cmdDisplayGrid_Click( object sender, ClickEventArgs e )
        {
            moTimsLog.Info( "I0120957" );

            //アンドゥ情報作成
            FrameCollationResult FrameCollationResultNew = (FrameCollationResult)moFrame.Clone();

            // Uses the same inversion as the fill toggle: a checked grid button gives DisplayGrid
            // = false on the clone.
            FrameCollationResultNew.DisplayGrid = !cmdDisplayGrid.Checked;

            CommandItemEvent( new ContFrameUndoCommand( moFrame, FrameCollationResultNew ) );

            // アイコンの切り替え
            SetDisplayGridIcon();
        }

        /// <summary>
        /// フィットボタン
        /// </summary>
        private void cmdFitDisplay_Click( object sender, ClickEventArgs e )
        {
            moTimsLog.Info( "I0120958" );

            //アンドゥ情報作成
            FrameCollationResult FrameCollationResultNew = (FrameCollationResult)moFrame.Clone();

            // The flag is only ever set to true here, never cleared, so each click sends an undo
            // command asking for a fit.
            FrameCollationResultNew.FitDisplayFlag = true;

            CommandItemEvent( new ContFrameUndoCommand( moFrame, FrameCollationResultNew ) );
        }

        /// <summary>
        /// 編集ボタン押下イベント
        /// </summary>
        private void cmdDisplayEdit_Click( object sender, ClickEventArgs e )
        {
            moTimsLog.Info( "I0120955" );

            //クリック状態を逆にする
            cmdDisplayEdit.Pressed = !cmdDisplayEdit.Pressed;

            // The pressed state is flipped locally rather than read from the frame. Pressed makes
            // this frame the target for double-clicks; released clears that and redisplays the
            // frame.
            if ( cmdDisplayEdit.Pressed )
            {
                //Trueの場合
                //このフレームにダブルクリックイベントを与える事ができます。
                moFrame.Document.DocumentControl.ActiveDblClickFrame( moFrame );
            }
            else
            {
                //フォーム外をダブルクリックしていないのでFalse時、ダブルクリックイベントを与えません。
                //ダブルクリックを与えない時は現在のフレームを表示状態にさせる。
                moFrame.Document.DocumentControl.NonActiveDblClickFrame();
                // After double-click activation is removed, the frame is shown again through its
                // own DisplayFrame.
                moFrame.DisplayFrame();
            }
        }

        /// <summary>
        /// 表示された時にツールバーの初期設定
        /// </summary>
        /// <param name="e">イベントの情報</param>
        protected override void OnVisibleChanged( EventArgs e )
        {
            //初期化済みにする
            base.OnVisibleChanged( e );
            // The flag is set after the base call, and whether the call comes from WinForms or
            // from InitSettings, later InitSettings calls then skip their manual call.
            mtInitializeSmartToolbar = true;

            // Texts are reloaded on every visibility change, not only the first one.
            LoadResource();
        }
        #endregion
    }
}
