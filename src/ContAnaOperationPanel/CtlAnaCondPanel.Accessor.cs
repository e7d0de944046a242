/*
 * Hosts the toolbar buttons that change analysis conditions and display settings for a
 * FrameContAna instance, and keeps their visibility, enabled state, check marks, colors and icons
 * in step with that instance. Each C1Command carries a menu-item object in UserData. One of two
 * click handlers runs it: either directly against the frame, or by asking it for an undo command
 * that goes into the active document's history. InitSettings must be called after construction,
 * because most methods read moFrameContAna. It drops old subscriptions, binds the frame, refreshes
 * strings, colors and the overlap icon, subscribes to static and manager events, and applies the
 * display mode. Right-click events from the frame's manager are turned into clicks on the matching
 * command, so both routes share one code path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using C1.Win.C1Command;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.DimensionLineDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDataAddDel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.Overlap;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    public class CtlAnaCondPanel : UserControl, IMLangComponent, IVisualStyle, IEventCancellation
    {
        #region フィールド

        /// <summary>
        /// TIMSロガーの取得
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>右クリックメニューイベントハンドラ</summary>
        private readonly EventHandler<AnaCondMenuEventArgs> moAnaCondMenuEventHandler;

        /// <summary>輪郭形状解析インスタンス</summary>
        private FrameContAna moFrameContAna = null;

        /// <summary>データ表示変更メニューリスト</summary>
        private List<C1Command> moFormDispChgList = new List<C1Command>();

        #endregion フィールド

        #region コントロール

        /// <summary>
        /// Container disposed by Dispose when disposing and non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top row at y 0, holding the form add/delete, overlap and form display links in SortOrder
        /// 0 to 2; its VisualStyle follows SetVisualStyle.
        /// </summary>
        private C1ToolBar ctbAnaCondPanel1;
        /// <summary>
        /// Holds all 21 commands, including the hidden spacer; LoadResource hands it to
        /// ContAnaMenuTool.SetMenuResString to set the toolbar strings.
        /// </summary>
        private C1CommandHolder chdAnaCondPanel;
        private C1CommandLink clkFormDataAddDel;
        private C1Command cmdFormDataAddDel;
        private C1Command cmdElementLabelNameCond;
        private C1Command cmdFormDisplayCond;
        private C1Command cmdCalcElementDisplayCond;
        private C1CommandLink clkFormDisplayCond;
        private C1Command cmdCalcKindAddDel;
        /// <summary>
        /// Bottom row at y 90, holding six links in SortOrder 0 to 5: element label, calc element
        /// display, parameter display, dimension line display, calc kind add/delete and tolerance
        /// grade.
        /// </summary>
        private C1ToolBar ctbAnaCondPanel4;
        private C1CommandLink clkElementLabelNameCond;
        private C1CommandLink clkCalcElementDisplayCond;
        private C1CommandLink clkCalcKindAddDel;
        /// <summary>
        /// Single-button toolbar at x 0 of the first data row; its font is replaced in the
        /// constructor like the ten measured-data toolbars.
        /// </summary>
        private C1ToolBar ctbNominalData;
        private C1CommandLink clkNominalData;
        private C1Command cmdOverlap;
        private C1Command cmdNominalData;
        /// <summary>
        /// The ten measured-data toggles; the constructor stores them at moFormDispChgList indices
        /// 1 to 10 after cmdNominalData at index 0.
        /// </summary>
        private C1Command cmdMeasData1;
        private C1Command cmdMeasData2;
        private C1Command cmdMeasData3;
        private C1Command cmdMeasData4;
        private C1Command cmdMeasData5;
        private C1Command cmdMeasData6;
        private C1Command cmdMeasData7;
        private C1Command cmdMeasData8;
        private C1Command cmdMeasData9;
        private C1Command cmdMeasData10;
        /// <summary>
        /// Hidden command on ctbSpace that fills the first 30-pixel slot of the second data row, so
        /// buttons 6 to 10 sit under buttons 1 to 5 (for example, ctbMeasData6 at x 30 lines up
        /// with ctbMeasData1 at x 30).
        /// </summary>
        private C1Command cmdSpace;
        private C1CommandLink clkOverlap;
        /// <summary>
        /// Measured-data toolbars 1 to 10; SetForeColor paints toolbar n with the line color of
        /// FormDataStyleCondList[n].
        /// </summary>
        private C1ToolBar ctbMeasData1;
        private C1ToolBar ctbMeasData2;
        private C1ToolBar ctbMeasData3;
        private C1ToolBar ctbMeasData4;
        private C1ToolBar ctbMeasData5;
        private C1ToolBar ctbMeasData6;
        private C1ToolBar ctbMeasData7;
        private C1ToolBar ctbMeasData8;
        private C1ToolBar ctbMeasData9;
        private C1ToolBar ctbMeasData10;
        private C1CommandLink clkMeasData1;
        private C1CommandLink clkMeasData2;
        private C1CommandLink clkMeasData3;
        private C1CommandLink clkMeasData4;
        private C1CommandLink clkMeasData5;
        private C1CommandLink clkMeasData6;
        private C1CommandLink clkMeasData7;
        private C1CommandLink clkMeasData8;
        private C1CommandLink clkMeasData9;
        private C1CommandLink clkMeasData10;
        /// <summary>
        /// First data row at y 30: the nominal button at x 0, then measured 1 to 4 at 30-pixel
        /// steps, with 5 filling the rest of the 239-pixel width.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Second data row at y 60: the spacer at x 0, then measured 6 to 9, with 10 filling the
        /// rest; the four rows give the control its 120-pixel height.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private C1ToolBar ctbSpace;
        private C1CommandLink clkSpace;
        private C1CommandLink clkDimensionLineDisplaySetting;
        private C1Command cmdDimensionLineDisplaySetting;
        private C1Command cmdToleranceGrade;
        private C1CommandLink clkToleranceGrade;
        private C1Command cmdParameterDisplaySetting;
        private C1CommandLink clkParameterDisplaySetting;

        #endregion コントロール

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlAnaCondPanel()
        {
            // Must run first, since every following line reads the toolbars and commands it
            // creates.
            InitializeComponent();

            // Kept in a readonly field so the exact delegate added to RightClickAnaCondEvent is
            // the one EventDelete later removes.
            moAnaCondMenuEventHandler = new EventHandler<AnaCondMenuEventArgs>(OnRightClickAnaCond);

            //指示値データのフォント変更
            ctbNominalData.Font = FontManager.FontChange(this.ctbNominalData.Font.Size, this.ctbNominalData.Font.Style);

            //実測値1データのフォント変更
            ctbMeasData1.Font = FontManager.FontChange(this.ctbMeasData1.Font.Size, this.ctbMeasData1.Font.Style);

            //実測値2データのフォント変更
            ctbMeasData2.Font = FontManager.FontChange(this.ctbMeasData2.Font.Size, this.ctbMeasData2.Font.Style);

            //実測値3データのフォント変更
            ctbMeasData3.Font = FontManager.FontChange(this.ctbMeasData3.Font.Size, this.ctbMeasData3.Font.Style);

            //実測値4データのフォント変更
            ctbMeasData4.Font = FontManager.FontChange(this.ctbMeasData4.Font.Size, this.ctbMeasData4.Font.Style);

            //実測値5データのフォント変更
            ctbMeasData5.Font = FontManager.FontChange(this.ctbMeasData5.Font.Size, this.ctbMeasData5.Font.Style);

            //実測値6データのフォント変更
            ctbMeasData6.Font = FontManager.FontChange(this.ctbMeasData6.Font.Size, this.ctbMeasData6.Font.Style);

            //実測値7データのフォント変更
            ctbMeasData7.Font = FontManager.FontChange(this.ctbMeasData7.Font.Size, this.ctbMeasData7.Font.Style);

            //実測値8データのフォント変更
            ctbMeasData8.Font = FontManager.FontChange(this.ctbMeasData8.Font.Size, this.ctbMeasData8.Font.Style);

            //実測値9データのフォント変更
            ctbMeasData9.Font = FontManager.FontChange(this.ctbMeasData9.Font.Size, this.ctbMeasData9.Font.Style);

            //実測値10データのフォント変更
            ctbMeasData10.Font = FontManager.FontChange(this.ctbMeasData10.Font.Size, this.ctbMeasData10.Font.Style);

            //データ表示リストの作成
            moFormDispChgList.Add(cmdNominalData);
            // Order is the contract: SetVisible and SetEnabled address this list by index, and
            // SetEnabled pairs index i with FormDataInfoList[i], so 0 must stay nominal and 1 to
            // 10 the measured data in order.
            moFormDispChgList.Add(cmdMeasData1);
            moFormDispChgList.Add(cmdMeasData2);
            moFormDispChgList.Add(cmdMeasData3);
            moFormDispChgList.Add(cmdMeasData4);
            moFormDispChgList.Add(cmdMeasData5);
            moFormDispChgList.Add(cmdMeasData6);
            moFormDispChgList.Add(cmdMeasData7);
            moFormDispChgList.Add(cmdMeasData8);
            moFormDispChgList.Add(cmdMeasData9);
            moFormDispChgList.Add(cmdMeasData10);

            // Only assigns UserData here; moFrameContAna is still null, so nothing that reads the
            // frame may be called before InitSettings.
            SetMenu();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 設定情報の初期化
        /// </summary>
        /// <param name="obj">輪郭形状解析インスタンス</param>
        public void InitSettings(FrameContAna obj)
        {
            // 現在持っているイベントは解除
            this.EventDelete();

            // EventDelete ran just before this with the previous frame still set, so old manager
            // subscriptions are removed from the right object; on the first call the field is null
            // and nothing is removed.
            this.moFrameContAna = obj;
            // Reloads command strings, so calling InitSettings again also refreshes them.
            this.LoadResource();

            // Reads FormDisplayCond from the newly bound frame, so it must follow the assignment
            // above.
            this.SetForeColor();
            this.SetIcon_Overlap();

            // Subscribes only after the frame is bound, because the handlers dereference
            // moFrameContAna.
            this.EventRegist();

            // Also calls SetVisible and OnChangeEnableState, so visibility, enablement, check
            // marks and colors all reflect the frame's current mode on return.
            this.ChangeDisplayMode(moFrameContAna.DisplayMode);
        }

        /// <summary>
        /// イベントの設定
        /// </summary>
        private void EventRegist()
        {
            // Static events keep a reference to this control until EventDelete or EventCancel
            // removes the handlers.
            ContAnaMenuTool.ChangeEnableStateEvent += new EventHandler<System.EventArgs>(this.OnChangeEnableState);
            MenuItemAnaCondPanel.Overlap.MenuItemOverlap.ChangeOverlap += new EventHandler<System.EventArgs>(this.OnChangeOverlap);

            // 右クリックメニューの選択イベントハンドラ登録
            this.moFrameContAna.ContAnaManager.RightClickAnaCondEvent += this.moAnaCondMenuEventHandler;
            // Selection from the right-click form menu is routed to OnRightClickSelectForm.
            this.moFrameContAna.ContAnaManager.RightClickSelectFormEvent += this.OnRightClickSelectForm;
        }

        /// <summary>
        /// イベントの解除
        /// </summary>
        private void EventDelete()
        {

            // Skipped until InitSettings has bound a frame, because the manager events live on
            // that frame.
            if (this.moFrameContAna != null)
            {
                // A freshly created delegate still removes the earlier one, because delegates
                // compare equal by target and method; removing a handler that is absent does
                // nothing.
                ContAnaMenuTool.ChangeEnableStateEvent -= new EventHandler<System.EventArgs>(this.OnChangeEnableState);
                MenuItemAnaCondPanel.Overlap.MenuItemOverlap.ChangeOverlap -= new EventHandler<System.EventArgs>(this.OnChangeOverlap);

                // 右クリックメニューの選択イベントハンドラ解除
                this.moFrameContAna.ContAnaManager.RightClickAnaCondEvent -= this.moAnaCondMenuEventHandler;
                // Uses the same method group as EventRegist, so the subscription is removed.
                this.moFrameContAna.ContAnaManager.RightClickSelectFormEvent -= this.OnRightClickSelectForm;
            }
        }

        /// <summary>
        /// メニューの設定
        /// </summary>
        private void SetMenu()
        {
            // Runs only the UserData setup; click routing itself is wired in InitializeComponent.
            this.SetMenuUserData();
        }

        /// <summary>
        /// メニューのUserDataの設定
        /// </summary>
        private void SetMenuUserData()
        {
            // 形状追加/削除メニュー
            this.cmdFormDataAddDel.UserData = new MenuItemFormDataAddDel();

            // オーバーラップメニュー
            this.cmdOverlap.UserData = new MenuItemOverlap();

            // 形状表示設定
            this.cmdFormDisplayCond.UserData = new MenuItemFormDisplayCond();

            // 指示値表示
            this.cmdNominalData.UserData = new MenuItemFormDisplayChangeNominalData();

            // 実測データ表示1
            this.cmdMeasData1.UserData = new MenuItemFormDisplayChangeMeasData1();

            // 実測データ表示2
            this.cmdMeasData2.UserData = new MenuItemFormDisplayChangeMeasData2();

            // 実測データ表示3
            this.cmdMeasData3.UserData = new MenuItemFormDisplayChangeMeasData3();

            // 実測データ表示4
            this.cmdMeasData4.UserData = new MenuItemFormDisplayChangeMeasData4();

            // 実測データ表示5
            this.cmdMeasData5.UserData = new MenuItemFormDisplayChangeMeasData5();

            // 実測データ表示6
            this.cmdMeasData6.UserData = new MenuItemFormDisplayChangeMeasData6();

            // 実測データ表示7
            this.cmdMeasData7.UserData = new MenuItemFormDisplayChangeMeasData7();

            // 実測データ表示8
            this.cmdMeasData8.UserData = new MenuItemFormDisplayChangeMeasData8();

            // 実測データ表示9
            this.cmdMeasData9.UserData = new MenuItemFormDisplayChangeMeasData9();

            // 実測データ表示10
            this.cmdMeasData10.UserData = new MenuItemFormDisplayChangeMeasData10();

            // 要素ラベル表示
            this.cmdElementLabelNameCond.UserData = new MenuItemElementLabelNameCond();

            // 要素表示設定
            this.cmdCalcElementDisplayCond.UserData = new MenuItemCalcElementDisplayCond();
            
            // パラメータ表示設定
            this.cmdParameterDisplaySetting.UserData = new MenuItemParameterDisplaySetting();

            // 寸法線表示設定
            this.cmdDimensionLineDisplaySetting.UserData = new MenuItemDimensionLineDisplaySetting();

            // 計算種別追加/削除メニュー
            this.cmdCalcKindAddDel.UserData = new MenuItemCalcKindAddDel();

            // 照合公差設定メニュー
            cmdToleranceGrade.UserData = new MenuItemToleranceGrade();
        }

        /// <summary>
        /// メニューの選択
        /// </summary>
        private void OnMenuItemCmdFrame_Click(object sender, ClickEventArgs e)
        {
            // Wired to the element label, form display, calc element display, dimension line,
            // parameter display, tolerance grade, nominal and measured 1 to 10 commands; their
            // UserData objects are expected to implement IMenuItemCmdFrame.
            IMenuItemCmdFrame oItem = ((C1Command)sender).UserData as IMenuItemCmdFrame;

            // The assertion fires only in debug builds; in release a non-matching UserData makes
            // the click do nothing.
            Debug.Assert(oItem != null, "IMenuItemCmdFrameインターフェースを継承したクラスではありません。");

            // The log, cancel check and command creation below all run only when the cast
            // succeeded.
            if (oItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oContAnaItem = oItem as ContAnaMenuItemBase;
                    // The item is passed to the frame's CancelCheck before logging or running it;
                    // a TimsException raised here skips everything after it and is shown by the
                    // catch below.
                    this.moFrameContAna.CancelCheck(oContAnaItem);

                    // ログ出力
                    moTimsLog.Info(oContAnaItem.InfoLogId);

                    // The menu item builds its own undo command from the frame; null means there
                    // is nothing to record.
                    IUndoCommand oCommand = oItem.GetCommand(this.moFrameContAna);
                    // While IsAvailableManual is true, the command is created but not added to the
                    // active document's undo history.
                    if (oCommand != null && (this.moFrameContAna.ContAnaManager.IsAvailableManual == false))
                    {
                        DocumentManager.ActiveDocument.AddUndoCommand(oCommand);
                    }
                }
                catch (TimsException ex)
                {
                    // Only TimsException is caught and shown; any other exception leaves the
                    // handler.
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューの選択(ヘッダなど)
        /// </summary>
        private void OnMenuItemFrame_Click(object sender, ClickEventArgs e)
        {
            // Wired to the form data add/delete, calc kind add/delete and overlap commands; these
            // act through Execute, and no undo command is recorded for them.
            IMenuItemFrame oItem = ((C1Command)sender).UserData as IMenuItemFrame;

            Debug.Assert(oItem != null, "IMenuItemFrameインターフェースを継承したクラスではありません。");

            if (oItem != null)
            {
                try
                {
                    // The result of this cast is dereferenced for InfoLogId, so the UserData must
                    // derive from ContAnaMenuItemBase as well as implement IMenuItemFrame.
                    ContAnaMenuItemBase oContAnaItem = oItem as ContAnaMenuItemBase;
                    this.moFrameContAna.CancelCheck(oContAnaItem);

                    // ログ出力
                    moTimsLog.Info(oContAnaItem.InfoLogId);

                    // The item acts directly on the frame; any TimsException from it is shown
                    // below.
                    oItem.Execute(this.moFrameContAna);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// 使用可能/不可設定メソッド
        /// </summary>
        private void OnChangeEnableState(object sender, System.EventArgs e)
        {
            // While IsAvailableManual is true, every command on this panel is disabled except form
            // display, which still follows ContAnaMenuTool.IsCondPanelState.
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // マニュアル計測時
                cmdDimensionLineDisplaySetting.Enabled = false;
                cmdFormDataAddDel.Enabled = false;
                cmdElementLabelNameCond.Enabled = false;
                cmdFormDisplayCond.Enabled = ContAnaMenuTool.IsCondPanelState;
                cmdCalcElementDisplayCond.Enabled = false;
                cmdCalcKindAddDel.Enabled = false;
                cmdToleranceGrade.Enabled = false;
                cmdParameterDisplaySetting.Enabled = false;
                cmdOverlap.Enabled = false;
            }
            else
            {
                // 表示モード毎の表示判定
                switch (this.moFrameContAna.DisplayMode)
                {
                    // Rectangular and polar modes share the same rules. For example, with measured
                    // data and IsCondPanelState true: form add/delete and dimension line are off,
                    // while overlap and form display are on.
                    case E_ContAnaCoordinateMode.RectCoord:
                    case E_ContAnaCoordinateMode.PolarCoord:
                        // 指示値データの場合
                        if (this.moFrameContAna.ContAnaManager.DataCondition == E_DataCondition.NOMIAL_DATA)
                        {
                            cmdFormDataAddDel.Enabled = ContAnaMenuTool.IsCondPanelState;
                            cmdDimensionLineDisplaySetting.Enabled = ContAnaMenuTool.IsCondPanelState;
                        }
                        else
                        {
                            cmdFormDataAddDel.Enabled = false;
                            cmdDimensionLineDisplaySetting.Enabled = false;
                        }
                        // Overlap and form display follow IsCondPanelState whatever the data
                        // condition is in these two modes.
                        cmdOverlap.Enabled = ContAnaMenuTool.IsCondPanelState;
                        cmdFormDisplayCond.Enabled = ContAnaMenuTool.IsCondPanelState;
                        break;
                    // Collation mode always disables form add/delete and overlap; only dimension
                    // line depends on nominal data. A mode not listed leaves these four commands
                    // as they were.
                    case E_ContAnaCoordinateMode.Collation:
                        cmdFormDataAddDel.Enabled = false;
                        cmdOverlap.Enabled = false;
                        cmdFormDisplayCond.Enabled = ContAnaMenuTool.IsCondPanelState;

                        // 指示値データの場合
                        if (this.moFrameContAna.ContAnaManager.DataCondition == E_DataCondition.NOMIAL_DATA)
                        {
                            cmdDimensionLineDisplaySetting.Enabled = ContAnaMenuTool.IsCondPanelState;
                        }
                        else
                        {
                            cmdDimensionLineDisplaySetting.Enabled = false;
                        }
                        break;
                }

                // These five follow IsCondPanelState in every mode outside manual measurement.
                // SetEnabled, called after this block, reads cmdFormDisplayCond.Enabled to gate
                // the eleven data buttons, so it must stay after these assignments.
                cmdElementLabelNameCond.Enabled = ContAnaMenuTool.IsCondPanelState;
                cmdCalcElementDisplayCond.Enabled = ContAnaMenuTool.IsCondPanelState;
                cmdCalcKindAddDel.Enabled = ContAnaMenuTool.IsCondPanelState;
                cmdToleranceGrade.Enabled = ContAnaMenuTool.IsCondPanelState;
                cmdParameterDisplaySetting.Enabled = ContAnaMenuTool.IsCondPanelState;
            }

            // 形状表示設定メニューの表示更新
            this.SetEnabled();

            // 形状色の更新
            this.SetForeColor();
        }

        /// <summary>
        /// オーバーラップ設定メニュー変更
        /// </summary>
        private void OnChangeOverlap(object sender, System.EventArgs e)
        {
            this.SetIcon_Overlap();
        }

        /// <summary>
        /// 右クリックメニュー処理
        /// </summary>
        private void OnRightClickAnaCond(object sender, AnaCondMenuEventArgs e)
        {
            // Each case triggers the same Click handler the toolbar button is wired to, so
            // right-click selections reach the same logging, cancel check and undo handling;
            // values not listed are ignored.
            switch (e.AnaCondMenu)
            {
                case E_AnaCondMenu.FormDataAddDel:
                    this.cmdFormDataAddDel.PerformClick();

                    break;

                case E_AnaCondMenu.ElementLabelName:
                    this.cmdElementLabelNameCond.PerformClick();

                    break;

                case E_AnaCondMenu.FormDisplay:
                    this.cmdFormDisplayCond.PerformClick();

                    break;

                case E_AnaCondMenu.CalcElementDisplay:
                    this.cmdCalcElementDisplayCond.PerformClick();

                    break;

                case E_AnaCondMenu.ParameterDisplaySetting:
                    this.cmdParameterDisplaySetting.PerformClick();

                    break;

                case E_AnaCondMenu.DimensionLineDisplaySetting:
                    this.cmdDimensionLineDisplaySetting.PerformClick();

                    break;

                case E_AnaCondMenu.CalcKindAddDel:
                    this.cmdCalcKindAddDel.PerformClick();

                    break;

                case E_AnaCondMenu.ToleranceGrade:
                    this.cmdToleranceGrade.PerformClick();

                    break;

                case E_AnaCondMenu.Overlap:
                    this.cmdOverlap.PerformClick();

                    break;

                // The enum member is spelled NorminalData and maps to the nominal data command.
                case E_AnaCondMenu.NorminalData: // 指示値表示
                    this.cmdNominalData.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData1: // 実測データ表示 1
                    this.cmdMeasData1.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData2: // 実測データ表示 2
                    this.cmdMeasData2.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData3: // 実測データ表示 3
                    this.cmdMeasData3.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData4: // 実測データ表示 4
                    this.cmdMeasData4.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData5: // 実測データ表示 5
                    this.cmdMeasData5.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData6: // 実測データ表示 6
                    this.cmdMeasData6.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData7: // 実測データ表示 7
                    this.cmdMeasData7.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData8: // 実測データ表示 8
                    this.cmdMeasData8.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData9: // 実測データ表示 9
                    this.cmdMeasData9.PerformClick();

                    break;

                case E_AnaCondMenu.MeasData10: // 実測データ表示 10
                    this.cmdMeasData10.PerformClick();

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 右クリックメニュー処理(対象形状)
        /// </summary>
        private void OnRightClickSelectForm(object sender, SelectFormMenuEventArgs e)
        {
            // The chosen form becomes the selected one and the point input goes on on it (e.g. best fit's second form).
            this.moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber = e.FormNo;
            // The selection number is stored before OnNextPointInput is called, so that call runs
            // with the new form number.
            this.moFrameContAna.ContAnaManager.OnNextPointInput();
        }

        /// <summary>
        /// 座標モードの変更
        /// </summary>
        /// <param name="eMode">座標モード</param>
        public void ChangeDisplayMode(E_ContAnaCoordinateMode eMode)
        {
            // The calc kind add/delete command is shown only in rectangular mode; every other mode
            // hides it.
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // 直交座標モードの場合
                    cmdCalcKindAddDel.Visible = true;
                    break;

                default:
                    // それ以外のモードの場合、見えなくする
                    cmdCalcKindAddDel.Visible = false;
                    break;
            }

            // 形状表示設定メニューの表示更新
            this.SetVisible();

            // 使用可能/不可設定メソッド
            OnChangeEnableState(null, System.EventArgs.Empty);
        }

        #region インターフェースIVisualStyle実装

        /// <summary>
        /// 表示スタイルの設定
        /// </summary>
        /// <param name="eStyle">ビジュアルスタイル</param>
        public void SetVisualStyle(C1.Win.C1Command.VisualStyle eStyle)
        {
            // Only the two main toolbars change style; the data-row toolbars keep the styles set
            // in InitializeComponent.
            this.ctbAnaCondPanel1.VisualStyle = eStyle;
            this.ctbAnaCondPanel4.VisualStyle = eStyle;
        }

        #endregion インターフェースIVisualStyle実装

        /// <summary>
        /// 形状色の更新
        /// </summary>
        private void SetForeColor()
        {
            // FormDataStyleCondList is read at indices 1 to 10, so it needs at least 11 entries;
            // index 0 is not used here, and the nominal toolbar color is left unchanged.
            var oCond = this.moFrameContAna.ContAnaManager.FormDisplayCond;

            this.ctbMeasData1.ForeColor = oCond.FormDataStyleCondList[1].ContAnaLineStyle.LineColor;
            // The highlight color is set equal to the fore color, so the label keeps the line
            // color when highlighted.
            this.ctbMeasData1.ForeHiColor = this.ctbMeasData1.ForeColor;
            this.ctbMeasData2.ForeColor = oCond.FormDataStyleCondList[2].ContAnaLineStyle.LineColor;
            this.ctbMeasData2.ForeHiColor = this.ctbMeasData2.ForeColor;
            this.ctbMeasData3.ForeColor = oCond.FormDataStyleCondList[3].ContAnaLineStyle.LineColor;
            this.ctbMeasData3.ForeHiColor = this.ctbMeasData3.ForeColor;
            this.ctbMeasData4.ForeColor = oCond.FormDataStyleCondList[4].ContAnaLineStyle.LineColor;
            this.ctbMeasData4.ForeHiColor = this.ctbMeasData4.ForeColor;

            this.ctbMeasData5.ForeColor = oCond.FormDataStyleCondList[5].ContAnaLineStyle.LineColor;
            this.ctbMeasData5.ForeHiColor = this.ctbMeasData5.ForeColor;
            this.ctbMeasData6.ForeColor = oCond.FormDataStyleCondList[6].ContAnaLineStyle.LineColor;
            this.ctbMeasData6.ForeHiColor = this.ctbMeasData6.ForeColor;
            this.ctbMeasData7.ForeColor = oCond.FormDataStyleCondList[7].ContAnaLineStyle.LineColor;
            this.ctbMeasData7.ForeHiColor = this.ctbMeasData7.ForeColor;
            this.ctbMeasData8.ForeColor = oCond.FormDataStyleCondList[8].ContAnaLineStyle.LineColor;
            this.ctbMeasData8.ForeHiColor = this.ctbMeasData8.ForeColor;
            this.ctbMeasData9.ForeColor = oCond.FormDataStyleCondList[9].ContAnaLineStyle.LineColor;
            this.ctbMeasData9.ForeHiColor = this.ctbMeasData9.ForeColor;
            this.ctbMeasData10.ForeColor = oCond.FormDataStyleCondList[10].ContAnaLineStyle.LineColor;
            this.ctbMeasData10.ForeHiColor = this.ctbMeasData10.ForeColor;
        }

        /// <summary>
        /// アイコン(オーバーラップ)の設定
        /// </summary>
        private void SetIcon_Overlap()
        {
            // The icon is chosen from IsOverlapCont; this runs at InitSettings and whenever
            // MenuItemOverlap raises ChangeOverlap.
            this.cmdOverlap.Icon = MenuItemOverlap.GetIcon(moFrameContAna.ContAnaManager.IsOverlapCont);
        }

        /// <summary>
        /// 形状表示変更メニューの表示/非表示設定メソッド
        /// </summary>
        private void SetVisible()
        {
            // Rectangular mode shows all 11 data buttons, polar mode hides only index 0, and
            // collation mode hides all 11. A mode not listed leaves visibility unchanged.
            switch (this.moFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // 形状表示変更メニュー
                    foreach (C1Command oFormDispChgItem in this.moFormDispChgList)
                    {
                        oFormDispChgItem.Visible = true;
                    }
                    break;
                case E_ContAnaCoordinateMode.PolarCoord:
                    this.moFormDispChgList[0].Visible = false; // 指示値表示(極座標ではなし)は非表示
                    // Inclusive bound 10 covers the ten measured commands at indices 1 to 10.
                    for (int nCnt = 1; nCnt <= 10; nCnt++)
                    {
                        this.moFormDispChgList[nCnt].Visible = true;
                    }
                    break;
                case E_ContAnaCoordinateMode.Collation:
                    // 形状表示変更メニュー
                    foreach (C1Command oFormDispChgItem in this.moFormDispChgList)
                    {
                        oFormDispChgItem.Visible = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// 形状表示設定メニューの表示更新処理
        /// </summary>
        private void SetEnabled()
        {
            // データ表示変更メニュー
            for (int i = 0; i <= 10; i++)
            {
                // The loop runs i from 0 to 10 inclusive, so both FormDataInfoList and
                // moFormDispChgList need 11 entries matched by index.
                FormDataInfo oFormInfo = this.moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];
                C1Command oFormDispChgItem = this.moFormDispChgList[i];

                // チェックの有無を設定
                oFormDispChgItem.Checked = AbstractMenuItemFormDisplayChange.IsFormDataDisplay(this.moFrameContAna.DisplayMode, oFormInfo);

                // 形状表示設定のメニューが無効の場合は、全てのメニューが無効
                if (this.cmdFormDisplayCond.Enabled == false)
                {
                    // When form display is disabled, all eleven data buttons are disabled
                    // regardless of whether their data exists.
                    oFormDispChgItem.Enabled = false;
                }
                else
                {
                    // データ表示変更メニューの使用可/不可設定
                    oFormDispChgItem.Enabled = AbstractMenuItemFormDisplayChange.IsFormDataExist(this.moFrameContAna.DisplayMode, oFormInfo);
                }
            }
        }

        /// <summary>
        /// インターフェースIEventCancellation実装
        /// </summary>
        public void EventCancel()
        {
            // Removes every subscription but keeps moFrameContAna, so a later InitSettings call
            // runs the removal again, which is harmless.
            this.EventDelete();
        }

        #region インターフェースIMLangComponent実装

        /// <summary>リソースファイルの文字列をメニューに設定</summary>
        public void LoadResource()
        {
            // ツールバー文字列の設定
            ContAnaMenuTool.SetMenuResString(this.chdAnaCondPanel);
        }

        #endregion インターフェースIMLangComponent実装

        #endregion メソッド

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; event subscriptions are removed by
            // EventCancel or InitSettings, not by Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlAnaCondPanel));
            this.ctbAnaCondPanel1 = new C1.Win.C1Command.C1ToolBar();
            this.chdAnaCondPanel = new C1.Win.C1Command.C1CommandHolder();
            this.cmdFormDataAddDel = new C1.Win.C1Command.C1Command();
            this.cmdElementLabelNameCond = new C1.Win.C1Command.C1Command();
            this.cmdFormDisplayCond = new C1.Win.C1Command.C1Command();
            this.cmdCalcElementDisplayCond = new C1.Win.C1Command.C1Command();
            this.cmdDimensionLineDisplaySetting = new C1.Win.C1Command.C1Command();
            this.cmdCalcKindAddDel = new C1.Win.C1Command.C1Command();
            this.cmdOverlap = new C1.Win.C1Command.C1Command();
            this.cmdNominalData = new C1.Win.C1Command.C1Command();
            this.cmdMeasData1 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData2 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData3 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData4 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData5 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData6 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData7 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData8 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData9 = new C1.Win.C1Command.C1Command();
            this.cmdMeasData10 = new C1.Win.C1Command.C1Command();
            this.cmdSpace = new C1.Win.C1Command.C1Command();
            this.cmdToleranceGrade = new C1.Win.C1Command.C1Command();
            this.cmdParameterDisplaySetting = new C1.Win.C1Command.C1Command();
            this.clkFormDataAddDel = new C1.Win.C1Command.C1CommandLink();
            this.clkOverlap = new C1.Win.C1Command.C1CommandLink();
            this.clkFormDisplayCond = new C1.Win.C1Command.C1CommandLink();
            this.ctbNominalData = new C1.Win.C1Command.C1ToolBar();
            this.clkNominalData = new C1.Win.C1Command.C1CommandLink();
            this.ctbAnaCondPanel4 = new C1.Win.C1Command.C1ToolBar();
            this.clkElementLabelNameCond = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcElementDisplayCond = new C1.Win.C1Command.C1CommandLink();
            this.clkParameterDisplaySetting = new C1.Win.C1Command.C1CommandLink();
            this.clkDimensionLineDisplaySetting = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcKindAddDel = new C1.Win.C1Command.C1CommandLink();
            this.clkToleranceGrade = new C1.Win.C1Command.C1CommandLink();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctbMeasData5 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData5 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData4 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData4 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData3 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData3 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData2 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData2 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData1 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData1 = new C1.Win.C1Command.C1CommandLink();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctbMeasData10 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData10 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData9 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData9 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData8 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData8 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData7 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData7 = new C1.Win.C1Command.C1CommandLink();
            this.ctbMeasData6 = new C1.Win.C1Command.C1ToolBar();
            this.clkMeasData6 = new C1.Win.C1Command.C1CommandLink();
            this.ctbSpace = new C1.Win.C1Command.C1ToolBar();
            this.clkSpace = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.chdAnaCondPanel)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctbAnaCondPanel1
            // 
            this.ctbAnaCondPanel1.AccessibleName = "Tool Bar";
            this.ctbAnaCondPanel1.AutoSize = false;
            this.ctbAnaCondPanel1.CommandHolder = this.chdAnaCondPanel;
            this.ctbAnaCondPanel1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkFormDataAddDel,
            this.clkOverlap,
            this.clkFormDisplayCond});
            this.ctbAnaCondPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctbAnaCondPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctbAnaCondPanel1.MinButtonSize = 30;
            this.ctbAnaCondPanel1.Movable = false;
            this.ctbAnaCondPanel1.Name = "ctbAnaCondPanel1";
            this.ctbAnaCondPanel1.Size = new System.Drawing.Size(239, 30);
            this.ctbAnaCondPanel1.Text = "ctbAnaCondPanel1";
            this.ctbAnaCondPanel1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbAnaCondPanel1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // chdAnaCondPanel
            // 
            this.chdAnaCondPanel.Commands.Add(this.cmdFormDataAddDel);
            this.chdAnaCondPanel.Commands.Add(this.cmdElementLabelNameCond);
            this.chdAnaCondPanel.Commands.Add(this.cmdFormDisplayCond);
            this.chdAnaCondPanel.Commands.Add(this.cmdCalcElementDisplayCond);
            this.chdAnaCondPanel.Commands.Add(this.cmdDimensionLineDisplaySetting);
            this.chdAnaCondPanel.Commands.Add(this.cmdCalcKindAddDel);
            this.chdAnaCondPanel.Commands.Add(this.cmdOverlap);
            this.chdAnaCondPanel.Commands.Add(this.cmdNominalData);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData1);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData2);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData3);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData4);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData5);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData6);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData7);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData8);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData9);
            this.chdAnaCondPanel.Commands.Add(this.cmdMeasData10);
            this.chdAnaCondPanel.Commands.Add(this.cmdSpace);
            this.chdAnaCondPanel.Commands.Add(this.cmdToleranceGrade);
            this.chdAnaCondPanel.Commands.Add(this.cmdParameterDisplaySetting);
            this.chdAnaCondPanel.Owner = this;
            // 
            // cmdFormDataAddDel
            // 
            this.cmdFormDataAddDel.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormDataAddDel.Icon")));
            this.cmdFormDataAddDel.Name = "cmdFormDataAddDel";
            this.cmdFormDataAddDel.Text = "形状データ追加/削除";
            this.cmdFormDataAddDel.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdElementLabelNameCond
            // 
            this.cmdElementLabelNameCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElementLabelNameCond.Icon")));
            this.cmdElementLabelNameCond.Name = "cmdElementLabelNameCond";
            this.cmdElementLabelNameCond.Text = "要素ラベル設定";
            this.cmdElementLabelNameCond.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdFormDisplayCond
            // 
            this.cmdFormDisplayCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormDisplayCond.Icon")));
            this.cmdFormDisplayCond.Name = "cmdFormDisplayCond";
            this.cmdFormDisplayCond.Text = "形状表示設定";
            this.cmdFormDisplayCond.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdCalcElementDisplayCond
            // 
            this.cmdCalcElementDisplayCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcElementDisplayCond.Icon")));
            this.cmdCalcElementDisplayCond.Name = "cmdCalcElementDisplayCond";
            this.cmdCalcElementDisplayCond.Text = "要素表示設定";
            this.cmdCalcElementDisplayCond.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdDimensionLineDisplaySetting
            // 
            this.cmdDimensionLineDisplaySetting.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDimensionLineDisplaySetting.Icon")));
            this.cmdDimensionLineDisplaySetting.Name = "cmdDimensionLineDisplaySetting";
            this.cmdDimensionLineDisplaySetting.Text = "寸法線表示設定";
            this.cmdDimensionLineDisplaySetting.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdCalcKindAddDel
            // 
            this.cmdCalcKindAddDel.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcKindAddDel.Icon")));
            this.cmdCalcKindAddDel.Name = "cmdCalcKindAddDel";
            this.cmdCalcKindAddDel.Text = "計算種別追加/削除";
            this.cmdCalcKindAddDel.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdOverlap
            // 
            this.cmdOverlap.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdOverlap.Icon")));
            this.cmdOverlap.Name = "cmdOverlap";
            this.cmdOverlap.Text = "オーバーラップ解析ON/OFF";
            this.cmdOverlap.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdNominalData
            // 
            this.cmdNominalData.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNominalData.Icon")));
            this.cmdNominalData.Name = "cmdNominalData";
            this.cmdNominalData.Text = "設計値データ";
            this.cmdNominalData.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData1
            // 
            this.cmdMeasData1.Name = "cmdMeasData1";
            this.cmdMeasData1.Text = "設計値";
            this.cmdMeasData1.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData2
            // 
            this.cmdMeasData2.Name = "cmdMeasData2";
            this.cmdMeasData2.Text = "2";
            this.cmdMeasData2.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData3
            // 
            this.cmdMeasData3.Name = "cmdMeasData3";
            this.cmdMeasData3.Text = "3";
            this.cmdMeasData3.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData4
            // 
            this.cmdMeasData4.Name = "cmdMeasData4";
            this.cmdMeasData4.Text = "4";
            this.cmdMeasData4.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData5
            // 
            this.cmdMeasData5.Name = "cmdMeasData5";
            this.cmdMeasData5.Text = "5";
            this.cmdMeasData5.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData6
            // 
            this.cmdMeasData6.Name = "cmdMeasData6";
            this.cmdMeasData6.Text = "6";
            this.cmdMeasData6.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData7
            // 
            this.cmdMeasData7.Name = "cmdMeasData7";
            this.cmdMeasData7.Text = "7";
            this.cmdMeasData7.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData8
            // 
            this.cmdMeasData8.Name = "cmdMeasData8";
            this.cmdMeasData8.Text = "8";
            this.cmdMeasData8.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData9
            // 
            this.cmdMeasData9.Name = "cmdMeasData9";
            this.cmdMeasData9.Text = "9";
            this.cmdMeasData9.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdMeasData10
            // 
            this.cmdMeasData10.Name = "cmdMeasData10";
            this.cmdMeasData10.Text = "10";
            this.cmdMeasData10.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdSpace
            // 
            this.cmdSpace.Name = "cmdSpace";
            this.cmdSpace.Visible = false;
            // 
            // cmdToleranceGrade
            // 
            this.cmdToleranceGrade.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToleranceGrade.Icon")));
            this.cmdToleranceGrade.Name = "cmdToleranceGrade";
            this.cmdToleranceGrade.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // cmdParameterDisplaySetting
            // 
            this.cmdParameterDisplaySetting.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdParameterDisplaySetting.Icon")));
            this.cmdParameterDisplaySetting.Name = "cmdParameterDisplaySetting";
            this.cmdParameterDisplaySetting.Text = "パラメータ表示設定";
            this.cmdParameterDisplaySetting.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkFormDataAddDel
            // 
            this.clkFormDataAddDel.Command = this.cmdFormDataAddDel;
            // 
            // clkOverlap
            // 
            this.clkOverlap.Command = this.cmdOverlap;
            this.clkOverlap.SortOrder = 1;
            // 
            // clkFormDisplayCond
            // 
            this.clkFormDisplayCond.Command = this.cmdFormDisplayCond;
            this.clkFormDisplayCond.SortOrder = 2;
            // 
            // ctbNominalData
            // 
            this.ctbNominalData.AccessibleName = "";
            this.ctbNominalData.AutoSize = false;
            this.ctbNominalData.CommandHolder = this.chdAnaCondPanel;
            this.ctbNominalData.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkNominalData});
            this.ctbNominalData.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbNominalData.Location = new System.Drawing.Point(0, 0);
            this.ctbNominalData.MinButtonSize = 30;
            this.ctbNominalData.Movable = false;
            this.ctbNominalData.Name = "ctbNominalData";
            this.ctbNominalData.Size = new System.Drawing.Size(30, 30);
            this.ctbNominalData.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkNominalData
            // 
            this.clkNominalData.Command = this.cmdNominalData;
            // 
            // ctbAnaCondPanel4
            // 
            this.ctbAnaCondPanel4.AccessibleName = "Tool Bar";
            this.ctbAnaCondPanel4.AutoSize = false;
            this.ctbAnaCondPanel4.CommandHolder = this.chdAnaCondPanel;
            this.ctbAnaCondPanel4.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkElementLabelNameCond,
            this.clkCalcElementDisplayCond,
            this.clkParameterDisplaySetting,
            this.clkDimensionLineDisplaySetting,
            this.clkCalcKindAddDel,
            this.clkToleranceGrade});
            this.ctbAnaCondPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctbAnaCondPanel4.Location = new System.Drawing.Point(0, 90);
            this.ctbAnaCondPanel4.MinButtonSize = 30;
            this.ctbAnaCondPanel4.Movable = false;
            this.ctbAnaCondPanel4.Name = "ctbAnaCondPanel4";
            this.ctbAnaCondPanel4.Size = new System.Drawing.Size(239, 30);
            this.ctbAnaCondPanel4.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkElementLabelNameCond
            // 
            this.clkElementLabelNameCond.Command = this.cmdElementLabelNameCond;
            // 
            // clkCalcElementDisplayCond
            // 
            this.clkCalcElementDisplayCond.Command = this.cmdCalcElementDisplayCond;
            this.clkCalcElementDisplayCond.SortOrder = 1;
            // 
            // clkParameterDisplaySetting
            // 
            this.clkParameterDisplaySetting.Command = this.cmdParameterDisplaySetting;
            this.clkParameterDisplaySetting.SortOrder = 2;
            // 
            // clkDimensionLineDisplaySetting
            // 
            this.clkDimensionLineDisplaySetting.Command = this.cmdDimensionLineDisplaySetting;
            this.clkDimensionLineDisplaySetting.SortOrder = 3;
            // 
            // clkCalcKindAddDel
            // 
            this.clkCalcKindAddDel.Command = this.cmdCalcKindAddDel;
            this.clkCalcKindAddDel.SortOrder = 4;
            // 
            // clkToleranceGrade
            // 
            this.clkToleranceGrade.Command = this.cmdToleranceGrade;
            this.clkToleranceGrade.SortOrder = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctbMeasData5);
            this.panel1.Controls.Add(this.ctbMeasData4);
            this.panel1.Controls.Add(this.ctbMeasData3);
            this.panel1.Controls.Add(this.ctbMeasData2);
            this.panel1.Controls.Add(this.ctbMeasData1);
            this.panel1.Controls.Add(this.ctbNominalData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 30);
            this.panel1.TabIndex = 4;
            // 
            // ctbMeasData5
            // 
            this.ctbMeasData5.AccessibleName = "Tool Bar";
            this.ctbMeasData5.AutoSize = false;
            this.ctbMeasData5.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData5.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData5});
            this.ctbMeasData5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctbMeasData5.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData5.Location = new System.Drawing.Point(150, 0);
            this.ctbMeasData5.MinButtonSize = 30;
            this.ctbMeasData5.Movable = false;
            this.ctbMeasData5.Name = "ctbMeasData5";
            this.ctbMeasData5.Size = new System.Drawing.Size(89, 30);
            this.ctbMeasData5.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData5.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData5
            // 
            this.clkMeasData5.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData5.Command = this.cmdMeasData5;
            this.clkMeasData5.Text = "5";
            // 
            // ctbMeasData4
            // 
            this.ctbMeasData4.AccessibleName = "Tool Bar";
            this.ctbMeasData4.AutoSize = false;
            this.ctbMeasData4.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData4.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData4});
            this.ctbMeasData4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData4.Location = new System.Drawing.Point(120, 0);
            this.ctbMeasData4.MinButtonSize = 30;
            this.ctbMeasData4.Movable = false;
            this.ctbMeasData4.Name = "ctbMeasData4";
            this.ctbMeasData4.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData4.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData4.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData4
            // 
            this.clkMeasData4.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData4.Command = this.cmdMeasData4;
            this.clkMeasData4.Text = "4";
            // 
            // ctbMeasData3
            // 
            this.ctbMeasData3.AccessibleName = "Tool Bar";
            this.ctbMeasData3.AutoSize = false;
            this.ctbMeasData3.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData3.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData3});
            this.ctbMeasData3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData3.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData3.Location = new System.Drawing.Point(90, 0);
            this.ctbMeasData3.MinButtonSize = 30;
            this.ctbMeasData3.Movable = false;
            this.ctbMeasData3.Name = "ctbMeasData3";
            this.ctbMeasData3.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData3.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData3.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData3
            // 
            this.clkMeasData3.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData3.Command = this.cmdMeasData3;
            this.clkMeasData3.Text = "3";
            // 
            // ctbMeasData2
            // 
            this.ctbMeasData2.AccessibleName = "Tool Bar";
            this.ctbMeasData2.AutoSize = false;
            this.ctbMeasData2.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData2.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData2});
            this.ctbMeasData2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData2.Location = new System.Drawing.Point(60, 0);
            this.ctbMeasData2.MinButtonSize = 30;
            this.ctbMeasData2.Movable = false;
            this.ctbMeasData2.Name = "ctbMeasData2";
            this.ctbMeasData2.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData2.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData2.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData2
            // 
            this.clkMeasData2.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData2.Command = this.cmdMeasData2;
            this.clkMeasData2.Text = "2";
            // 
            // ctbMeasData1
            // 
            this.ctbMeasData1.AccessibleName = "Tool Bar";
            this.ctbMeasData1.AutoSize = false;
            this.ctbMeasData1.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData1});
            this.ctbMeasData1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctbMeasData1.Location = new System.Drawing.Point(30, 0);
            this.ctbMeasData1.MinButtonSize = 30;
            this.ctbMeasData1.Movable = false;
            this.ctbMeasData1.Name = "ctbMeasData1";
            this.ctbMeasData1.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData1
            // 
            this.clkMeasData1.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData1.Command = this.cmdMeasData1;
            this.clkMeasData1.Text = "1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ctbMeasData10);
            this.panel2.Controls.Add(this.ctbMeasData9);
            this.panel2.Controls.Add(this.ctbMeasData8);
            this.panel2.Controls.Add(this.ctbMeasData7);
            this.panel2.Controls.Add(this.ctbMeasData6);
            this.panel2.Controls.Add(this.ctbSpace);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 30);
            this.panel2.TabIndex = 4;
            // 
            // ctbMeasData10
            // 
            this.ctbMeasData10.AccessibleName = "Tool Bar";
            this.ctbMeasData10.AutoSize = false;
            this.ctbMeasData10.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData10.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData10});
            this.ctbMeasData10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctbMeasData10.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData10.Location = new System.Drawing.Point(150, 0);
            this.ctbMeasData10.MinButtonSize = 30;
            this.ctbMeasData10.Movable = false;
            this.ctbMeasData10.Name = "ctbMeasData10";
            this.ctbMeasData10.Size = new System.Drawing.Size(89, 30);
            this.ctbMeasData10.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData10.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData10
            // 
            this.clkMeasData10.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData10.Command = this.cmdMeasData10;
            this.clkMeasData10.Text = "10";
            // 
            // ctbMeasData9
            // 
            this.ctbMeasData9.AccessibleName = "Tool Bar";
            this.ctbMeasData9.AutoSize = false;
            this.ctbMeasData9.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData9.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData9});
            this.ctbMeasData9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctbMeasData9.Location = new System.Drawing.Point(120, 0);
            this.ctbMeasData9.MinButtonSize = 30;
            this.ctbMeasData9.Movable = false;
            this.ctbMeasData9.Name = "ctbMeasData9";
            this.ctbMeasData9.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData9.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData9.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData9
            // 
            this.clkMeasData9.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData9.Command = this.cmdMeasData9;
            this.clkMeasData9.Text = "9";
            // 
            // ctbMeasData8
            // 
            this.ctbMeasData8.AccessibleName = "Tool Bar";
            this.ctbMeasData8.AutoSize = false;
            this.ctbMeasData8.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData8.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData8});
            this.ctbMeasData8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData8.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData8.Location = new System.Drawing.Point(90, 0);
            this.ctbMeasData8.MinButtonSize = 30;
            this.ctbMeasData8.Movable = false;
            this.ctbMeasData8.Name = "ctbMeasData8";
            this.ctbMeasData8.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData8.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData8.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData8
            // 
            this.clkMeasData8.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData8.Command = this.cmdMeasData8;
            this.clkMeasData8.Text = "8";
            // 
            // ctbMeasData7
            // 
            this.ctbMeasData7.AccessibleName = "";
            this.ctbMeasData7.AutoSize = false;
            this.ctbMeasData7.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData7.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData7});
            this.ctbMeasData7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData7.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData7.Location = new System.Drawing.Point(60, 0);
            this.ctbMeasData7.MinButtonSize = 30;
            this.ctbMeasData7.Movable = false;
            this.ctbMeasData7.Name = "ctbMeasData7";
            this.ctbMeasData7.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData7.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData7
            // 
            this.clkMeasData7.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData7.Command = this.cmdMeasData7;
            this.clkMeasData7.Text = "7";
            // 
            // ctbMeasData6
            // 
            this.ctbMeasData6.AccessibleName = "";
            this.ctbMeasData6.AutoSize = false;
            this.ctbMeasData6.CommandHolder = this.chdAnaCondPanel;
            this.ctbMeasData6.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMeasData6});
            this.ctbMeasData6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbMeasData6.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ctbMeasData6.Location = new System.Drawing.Point(30, 0);
            this.ctbMeasData6.MinButtonSize = 30;
            this.ctbMeasData6.Movable = false;
            this.ctbMeasData6.Name = "ctbMeasData6";
            this.ctbMeasData6.Size = new System.Drawing.Size(30, 30);
            this.ctbMeasData6.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.ctbMeasData6.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkMeasData6
            // 
            this.clkMeasData6.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.clkMeasData6.Command = this.cmdMeasData6;
            this.clkMeasData6.Text = "6";
            // 
            // ctbSpace
            // 
            this.ctbSpace.AccessibleName = "";
            this.ctbSpace.AutoSize = false;
            this.ctbSpace.CommandHolder = this.chdAnaCondPanel;
            this.ctbSpace.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkSpace});
            this.ctbSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctbSpace.Location = new System.Drawing.Point(0, 0);
            this.ctbSpace.MinButtonSize = 30;
            this.ctbSpace.Movable = false;
            this.ctbSpace.Name = "ctbSpace";
            this.ctbSpace.Size = new System.Drawing.Size(30, 30);
            this.ctbSpace.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // clkSpace
            // 
            this.clkSpace.Command = this.cmdSpace;
            // 
            // CtlAnaCondPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbAnaCondPanel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctbAnaCondPanel1);
            this.Name = "CtlAnaCondPanel";
            this.Size = new System.Drawing.Size(239, 120);
            ((System.ComponentModel.ISupportInitialize)(this.chdAnaCondPanel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion コンポーネント デザイナで生成されたコード
    }
}
