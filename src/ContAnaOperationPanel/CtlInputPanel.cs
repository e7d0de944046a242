/*
 * Runs the vertical input panel of calculation-point commands, keeping every toolbar button's
 * enabled, checked and icon state in step with the active process and the active input type. The
 * constructor maps input types and menu identifiers to their C1Command buttons, and attaches a
 * menu-item object to each button as UserData. InitSettings stores the frame and subscribes to its
 * manager's events. From then on, process and point events set moActiveProcess and rebuild the
 * menu through OnMenuCommandSetting, with repaint suspended. A button click casts the UserData to
 * the handler's interface, runs the frame's CancelCheck, logs, and executes. Input-type clicks
 * also replace moActiveInputType and move the rebuild subscription onto the new object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseParallelMove;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseRotationMove;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputSegment;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputResultSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// 入力パネルユーザーコントロールクラス
    /// </summary>
    public partial class CtlInputPanel : UserControl,
      IMLangComponent,
      IVisualStyle,
      IEventCancellation
    {
        /// <summary>
        /// Category marker for a command that shows its unselected icon. The Set*Icon methods and
        /// EnableInputCommand compare a command's Category with the marker returned by
        /// JudgeIconStatus, and assign a new Icon only when they differ. Category therefore records
        /// which image the command currently shows.
        /// </summary>
        private const string ICONSTATUS_UNSELECT = "";                /// 非選択状態
        /// <summary>
        /// Marker that JudgeIconStatus returns for a checked command, paired with its "_Selected"
        /// image.
        /// </summary>
        private const string ICONSTATUS_SELECT = "SELECT";                  /// 選択状態
        /// <summary>
        /// Used only by cmdVerticalHorizontal. That command switches between two direction images
        /// rather than between selected and unselected, so it has its own pair of markers.
        /// </summary>
        private const string ICONSTATUS_VERTICAL = "Vertical";                /// 縦方向選択中アイコン
        /// <summary>
        /// Set together with the horizontal cursor image and the down/up images on the two timing
        /// buttons, in SetCursorVerticalHorizontalEnabled.
        /// </summary>
        private const string ICONSTATUS_HORIZONTAL = "Horizontal";              /// 横方向選択中アイコン
        /// <summary>
        /// One logger for the class, obtained from the declaring type by reflection. Each click
        /// handler except the slight-move one writes the menu item's InfoLogId to it before
        /// executing.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Wraps Win32 SendMessage so that the whole control can stop repainting while many command
        /// states change, and repaint once at the end. Callers always pair the two helpers in
        /// try/finally.
        /// </summary>
        private static class NativeMethods
        {
            /// <summary>
            /// Win32 WM_SETREDRAW message. A wParam of 0 turns painting off for the window, and 1
            /// turns it back on.
            /// </summary>
            private const int WM_SETREDRAW = 11;

            /// <summary>
            /// Plain P/Invoke to user32 SendMessage. Both helpers ignore the returned value.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
            public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

            /// <summary>
            /// 描画設定を抑制させる
            /// </summary>
            /// <param name="hHandle">ハンドル</param>
            internal static void SuspendDrawing(IntPtr hHandle)
            {
                // After this the window does not repaint until ResumeDrawing. Reading this.Handle
                // at the call site creates the window handle if it does not exist yet.
                NativeMethods.SendMessage(hHandle, WM_SETREDRAW, 0, 0);
            }

            /// <summary>
            /// 描画設定を有効にする
            /// </summary>
            /// <param name="hHandle">ハンドル</param>
            internal static void ResumeDrawing(IntPtr hHandle)
            {
                // Re-enabling redraw does not paint by itself. Both callers follow it with Refresh
                // so that the accumulated changes appear.
                NativeMethods.SendMessage(hHandle, WM_SETREDRAW, 1, 0);
            }
        }

        /// <summary>
        /// Frame given to InitSettings, and null before that. Almost every handler and enablement
        /// check dereferences it, so events must not reach this control before InitSettings has
        /// run.
        /// </summary>
        private FrameContAna moFrameContAna;
        /// <summary>
        /// Process that currently receives calculation points. OnNextPointInput and OnSelectProcess
        /// replace it from their event arguments. Most enablement checks read its flags, and some
        /// cast it to BaseContAnaProcess, CalcElement or IContAnaProcessExecute.
        /// </summary>
        private IContAnaProcessCalcPointInput moActiveProcess;
        /// <summary>
        /// Input-type object returned by the last input-type menu item's Execute, or the
        /// InputResultSelect created in OnSelectProcess. Its MenuUpdateEvent triggers
        /// OnMenuCommandSetting and is unsubscribed whenever the object is replaced, and in
        /// EventDelete.
        /// </summary>
        private CalcPointInputType moActiveInputType;

        /// <summary>
        /// Thirteen entries, one per input type, filled in the constructor. It is the list that
        /// EnableInputCommand walks. Its indexer throws KeyNotFoundException for a type that was
        /// never added, which matters for OnNextPointInput and InputTypeMenuCommand.
        /// </summary>
        private Dictionary<E_InputType, C1Command> moInputCommandList = new Dictionary<E_InputType, C1Command>();
        /// <summary>
        /// Seventeen auxiliary commands keyed by menu identifier. Callers outside this class can
        /// reach a button through InputMenuCommand without knowing the field names.
        /// </summary>
        private Dictionary<E_InputMenu, C1Command> moInputMenuCommandList = new Dictionary<E_InputMenu, C1Command>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInputPanel()
        {
            // The designer code must create every command before SetMenu assigns UserData and
            // before the dictionaries below store references; before that the fields are null.
            InitializeComponent();

            // Attaches the menu-item objects. The click handlers do nothing for a command whose
            // UserData does not implement their interface, so this has to happen before any click
            // can arrive.
            this.SetMenu();

            // cmdInputNone, cmdInputParameter and the two mouse-move commands sit in the command
            // holder but have no toolbar link. This mapping is how code such as OnNextPointInput
            // still activates them.
            moInputCommandList.Add(E_InputType.None, cmdInputNone);
            moInputCommandList.Add(E_InputType.FormPoint, cmdFormPoint);
            moInputCommandList.Add(E_InputType.FormScope, cmdFormScope);
            moInputCommandList.Add(E_InputType.RectangleScope, cmdRectangleScope);
            moInputCommandList.Add(E_InputType.ArbitraryPoint, cmdArbitraryPoint);
            moInputCommandList.Add(E_InputType.ElementRecall, cmdElementRecall);
            moInputCommandList.Add(E_InputType.Parameter, cmdInputParameter);
            moInputCommandList.Add(E_InputType.MouseParallelMove, cmdInputMouseParallelMove);
            moInputCommandList.Add(E_InputType.MouseRotationMove, cmdInputMouseRotationMove);
            moInputCommandList.Add(E_InputType.AngleFormPoint, cmdAngleFormPoint);
            moInputCommandList.Add(E_InputType.AngleFormScope, cmdAngleFormScope);
            moInputCommandList.Add(E_InputType.Segment, cmdSegment);
            moInputCommandList.Add(E_InputType.ElementScope, cmdElementScope);

            // Only lookup is served from here. The enable and check logic below uses the fields
            // directly.
            moInputMenuCommandList.Add(E_InputMenu.Execute, cmdExecute);
            moInputMenuCommandList.Add(E_InputMenu.Undo, cmdUndo);
            moInputMenuCommandList.Add(E_InputMenu.BeforeCalcResult, cmdBeforeCalcResult);
            moInputMenuCommandList.Add(E_InputMenu.FormAllSelect, cmdFormAllSelect);
            moInputMenuCommandList.Add(E_InputMenu.Calculator, cmdCalculator);
            moInputMenuCommandList.Add(E_InputMenu.CalcPointReentry, cmdCalcPointReentry);
            moInputMenuCommandList.Add(E_InputMenu.Repeat, cmdRepeat);
            moInputMenuCommandList.Add(E_InputMenu.StandardLimitless, cmdStandardLimitless);
            moInputMenuCommandList.Add(E_InputMenu.VerticalHorizontal, cmdVerticalHorizontal);
            moInputMenuCommandList.Add(E_InputMenu.Detail, cmdDetail);
            moInputMenuCommandList.Add(E_InputMenu.Origin, cmdOrigin);
            moInputMenuCommandList.Add(E_InputMenu.DisplayLayout, cmdDisplayLayout);
            moInputMenuCommandList.Add(E_InputMenu.AngleBasePoint, cmdAngleBasePoint);
            moInputMenuCommandList.Add(E_InputMenu.VerticalArrangement, cmdVerticalArrangement);
            moInputMenuCommandList.Add(E_InputMenu.HorizontalArrangement, cmdHorizontalArrangement);
            moInputMenuCommandList.Add(E_InputMenu.CursorOriginPoint, cmdCursorOriginPoint);
            moInputMenuCommandList.Add(E_InputMenu.CursorOriginPointClear, cmdCursorOriginPointClear);
        }

        /// <summary>
        /// 初期化設定
        /// </summary>
        /// <param name="obj">FrameContAnaオブジェクト</param>
        internal void InitSettings(FrameContAna obj)
        {
            // Unsubscribing first, through the previous frame, prevents handlers from being
            // registered twice if InitSettings is called again. On the first call there is no
            // frame yet, and EventDelete skips the manager events.
            this.EventDelete();
            // The frame must be stored before EventRegist, which subscribes to this frame's
            // ContAnaManager.
            moFrameContAna = obj;
            this.EventRegist();
            // Applies localized text to every command in the holder.
            this.LoadResource();
            // ChangeDisplayMode has an empty body, so this call does nothing.
            this.ChangeDisplayMode();

            // The execute toolbar ends up visible again; only the side effects of two Visible
            // changes in a row remain.
            ctbExecute.Visible = false;
            ctbExecute.Visible = true;
        }

        /// <summary>
        /// コマンドアイコンを初期化する
        /// </summary>
        private void ResetInputCommandIcon()
        {
            // Puts the unselected image back on the nine input-type commands that have images. The
            // mapped commands without images (None, Parameter and the two mouse moves) are left
            // alone.
            cmdFormPoint.Icon = Resources.DataPointInput;
            cmdFormScope.Icon = Resources.DataRegionInput;
            cmdAngleFormPoint.Icon = Resources.AngleFormPtInput;
            cmdAngleFormScope.Icon = Resources.AngleFormRngeInpt;

            cmdRectangleScope.Icon = Resources.DataAreaInput;
            cmdArbitraryPoint.Icon = Resources.OptionalPointInput;
            cmdElementRecall.Icon = Resources.ElementInput;
            cmdSegment.Icon = Resources.InputSegment;
            cmdElementScope.Icon = Resources.InputElementScope;

            // Category is reset together with Icon. If the two drifted apart, the Category check
            // in EnableInputCommand could skip an icon change that is needed, or repeat one that
            // is not.
            cmdFormPoint.Category = ICONSTATUS_UNSELECT;
            cmdFormScope.Category = ICONSTATUS_UNSELECT;
            cmdAngleFormPoint.Category = ICONSTATUS_UNSELECT;
            cmdAngleFormScope.Category = ICONSTATUS_UNSELECT;
            cmdRectangleScope.Category = ICONSTATUS_UNSELECT;
            cmdArbitraryPoint.Category = ICONSTATUS_UNSELECT;
            cmdElementRecall.Category = ICONSTATUS_UNSELECT;
            cmdSegment.Category = ICONSTATUS_UNSELECT;
            cmdElementScope.Category = ICONSTATUS_UNSELECT;
        }

        /// <summary>
        /// コマンドアイコンを初期化する
        /// </summary>
        private void ResetInputMenuCommandIcon()
        {
            // Same reset for six auxiliary commands. cmdVerticalHorizontal is not included,
            // because its Category holds a direction marker that
            // SetCursorVerticalHorizontalEnabled manages and keeps across rebuilds.
            cmdStandardLimitless.Icon = Resources.InfiniteCursor;
            cmdRepeat.Icon = Resources.Repeat;
            cmdDisplayLayout.Icon = Resources.DisplayLayout;
            cmdDetail.Icon = Resources.MultiSection;
            cmdAngleBasePoint.Icon = Resources.AngleCursorBasePt;
            cmdCursorOriginPoint.Icon = Resources.CursorOrigin;

            cmdStandardLimitless.Category = ICONSTATUS_UNSELECT;
            cmdRepeat.Category = ICONSTATUS_UNSELECT;
            cmdDisplayLayout.Category = ICONSTATUS_UNSELECT;
            cmdDetail.Category = ICONSTATUS_UNSELECT;
            cmdAngleBasePoint.Category = ICONSTATUS_UNSELECT;
            cmdCursorOriginPoint.Category = ICONSTATUS_UNSELECT;
        }

        /// <summary>
        /// 入力タイプのアイコン取得
        /// </summary>
        /// <param name="eInputType">入力タイプ</param>
        /// <param name="tCheckType">選択状態</param>
        /// <returns>アイコン情報</returns>
        private Tuple<Icon, String> GetInputCommandIcon(E_InputType eInputType, bool tCheckType)
        {
            // Returns the image and marker for an input type's checked state. For example,
            // FormPoint with tCheckType true gives (DataPointInput_Selected, SELECT). Types
            // without their own image fall to default with a null icon, and callers then leave the
            // command's icon unchanged.
            switch (eInputType)
            {
                case E_InputType.FormPoint:
                    return JudgeIconStatus(tCheckType, Resources.DataPointInput_Selected, Resources.DataPointInput);
                case E_InputType.FormScope:
                    return JudgeIconStatus(tCheckType, Resources.DataRegionInput_Selected, Resources.DataRegionInput);
                case E_InputType.AngleFormPoint:
                    return JudgeIconStatus(tCheckType, Resources.AngleFormPtInput_Selected, Resources.AngleFormPtInput);
                case E_InputType.AngleFormScope:
                    return JudgeIconStatus(tCheckType, Resources.AngleFormRngeInpt_Selected, Resources.AngleFormRngeInpt);
                case E_InputType.RectangleScope:
                    return JudgeIconStatus(tCheckType, Resources.DataAreaInput_Selected, Resources.DataAreaInput);
                case E_InputType.ArbitraryPoint:
                    return JudgeIconStatus(tCheckType, Resources.OptionalPointInput_Selected, Resources.OptionalPointInput);
                case E_InputType.ElementRecall:
                    return JudgeIconStatus(tCheckType, Resources.ElementInput_Selected, Resources.ElementInput);
                case E_InputType.Segment:
                    return JudgeIconStatus(tCheckType, Resources.InputSegment_Selected, Resources.InputSegment);
                case E_InputType.ElementScope:
                    return JudgeIconStatus(tCheckType, Resources.InputElementScope_Selected, Resources.InputElementScope);
                default:
                    return new Tuple<Icon, string>(null, ICONSTATUS_UNSELECT);
            }
        }

        /// <summary>
        /// 角度基準点入力のアイコン設定
        /// </summary>
        private void SetAngleBasePointIcon()
        {
            // Checked decides between the two images. The Icon is assigned only when the stored
            // marker differs, so repeated rebuilds do not reload the same image.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdAngleBasePoint.Checked, Resources.AngleCursorBasePt_Selected, Resources.AngleCursorBasePt);
            //状態カテゴリが違ったらアイコン変更
            if (cmdAngleBasePoint.Category != tupIcon.Item2)
            {
                cmdAngleBasePoint.Icon = tupIcon.Item1;
                cmdAngleBasePoint.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// カーソル原点点入力のアイコン設定
        /// </summary>
        private void SetCursorOriginPointIcon()
        {
            // cmdCursorOriginPoint is checked only in the cursor-origin setting branch of
            // OnMenuCommandSetting, and this is called right after that.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdCursorOriginPoint.Checked, Resources.CursorOrigin_Selected, Resources.CursorOrigin);
            //状態カテゴリが違ったらアイコン変更
            if (cmdCursorOriginPoint.Category != tupIcon.Item2)
            {
                cmdCursorOriginPoint.Icon = tupIcon.Item1;
                cmdCursorOriginPoint.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// 表示レイアウト設定のアイコン設定
        /// </summary>
        private void SetDisplayLayoutIcon()
        {
            // cmdDisplayLayout.Checked is set by MenuDisplayLayoutSetting from
            // ActiveController.DisplayLayout, so this must run after it; both callers keep that
            // order.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdDisplayLayout.Checked, Resources.DisplayLayout_Selected, Resources.DisplayLayout);
            //状態カテゴリが違ったらアイコン変更
            if (cmdDisplayLayout.Category != tupIcon.Item2)
            {
                cmdDisplayLayout.Icon = tupIcon.Item1;
                cmdDisplayLayout.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// 詳細のアイコン設定
        /// </summary>
        private void SetDetailIcon()
        {
            // cmdDetail.Checked comes from the process's DetailOnOff in SetDetailEnabled, which
            // runs just before this.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdDetail.Checked, Resources.MultiSection_Selected, Resources.MultiSection);
            //状態カテゴリが違ったらアイコン変更
            if (cmdDetail.Category != tupIcon.Item2)
            {
                cmdDetail.Icon = tupIcon.Item1;
                cmdDetail.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// リピートのアイコン設定
        /// </summary>
        private void SetRepeatIcon()
        {
            // cmdRepeat.Checked is set by SetRepeatEnabled from the stored Repeat condition, or
            // forced false when repeat is not allowed.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdRepeat.Checked, Resources.Repeat_Selected, Resources.Repeat);
            //状態カテゴリが違ったらアイコン変更
            if (cmdRepeat.Category != tupIcon.Item2)
            {
                cmdRepeat.Icon = tupIcon.Item1;
                cmdRepeat.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// 標準無限のアイコン設定
        /// </summary>
        private void SetStandardLimitlessIcon()
        {
            // SetCursorStandardLimitlessEnabled only ever sets Checked to true. Otherwise the
            // command stays unchecked because MenuEnableCheckAllClear ran earlier in the same
            // rebuild.
            Tuple<Icon, String> tupIcon = JudgeIconStatus(cmdStandardLimitless.Checked, Resources.InfiniteCursor_Selected, Resources.InfiniteCursor);
            //状態カテゴリが違ったらアイコン変更
            if (cmdStandardLimitless.Category != tupIcon.Item2)
            {
                cmdStandardLimitless.Icon = tupIcon.Item1;
                cmdStandardLimitless.Category = tupIcon.Item2;
            }
        }

        /// <summary>
        /// 状態判断
        /// </summary>
        /// <param name="tCheckType">状態フラグ</param>
        /// <param name="oSelectIcon">選択アイコン</param>
        /// <param name="oUnselectIcon">非選択アイコン</param>
        /// <returns>状態</returns>
        private Tuple<Icon, String> JudgeIconStatus(bool tCheckType, Icon oSelectIcon, Icon oUnselectIcon)
        {
            // Exactly two outcomes: the selected image with SELECT, or the unselected image with
            // UNSELECT.
            if (tCheckType == true)
            {
                return new Tuple<Icon, string>(oSelectIcon, ICONSTATUS_SELECT);
            }
            else
            {
                return new Tuple<Icon, string>(oUnselectIcon, ICONSTATUS_UNSELECT);
            }
        }

        #region 表示モード変更メソッド(CHANGEDISPLAYMODE IMenuItemData の実体)
        /// <summary>
        /// 自ユーザーコントロールの表示モードが変更された時の処理
        /// ※このメソッドは IMenuItemData の実体
        /// </summary>
        public void ChangeDisplayMode(){}
        #endregion

        #region 入力メニュー変更メソッド(入力タイプ:CalcPointInput.E_InputType eInputType)
        /// <summary>
        /// 入力メニューの有効・無効を設定する
        /// </summary>
        /// <param name="oInputTypeInfo">入力タイプ情報</param>
        /// <returns>選択された入力タイプ</returns>
        private E_InputType EnableInputCommand(InputTypeInfo oInputTypeInfo)
        {
            // SetChecked is given the input type stored in the global operation condition and
            // returns the type that ends up checked. Per-type Checked and Enabled are then read
            // through GetStateCommand.
            E_InputType eInputType = oInputTypeInfo.SetChecked(ContAnaSystemCond.GetInstance.OperationCond.InputType);
            
            // Both timing buttons are disabled whenever the input commands are rebuilt. The
            // command controls that host them get their enabled state separately, in
            // SetMoveEnabled.
            btnTimingButton1.Enabled = false;
            btnTimingButton2.Enabled = false;

            // Copies Checked and Enabled for all thirteen mapped commands, including the ones that
            // have no toolbar link.
            foreach (var pair in moInputCommandList)
            {
                StateCommand oStateCommand = oInputTypeInfo.GetStateCommand(pair.Key);
                pair.Value.Checked = oStateCommand.Checked;
                pair.Value.Enabled = oStateCommand.Enabled;
                // The marker comparison skips the icon assignment when the command already shows
                // the right image. A null image, from a type without one, keeps the current icon.
                Tuple<Icon, String> tupIcon = this.GetInputCommandIcon(pair.Key, oStateCommand.Checked);
                //アイコンが非null かつ　状態カテゴリが違ったらアイコン変更
                if (tupIcon.Item1 != null && pair.Value.Category != tupIcon.Item2)
                {
                    pair.Value.Icon = tupIcon.Item1;
                    pair.Value.Category = tupIcon.Item2;
                }
            }

            // A None result does not overwrite the stored type, so the earlier choice survives as
            // the next default. For example, if FormScope is stored and SetChecked returns None,
            // FormScope stays stored and None is returned.
            if (eInputType != E_InputType.None) { ContAnaSystemCond.GetInstance.OperationCond.InputType = eInputType; }
            return eInputType;
        }

        /// <summary>
        /// 入力メニューの有効・無効を設定する
        /// </summary>
        internal void EnableInputCommandCalcPointInput()
        {
            // Does nothing unless the process is executing. The casts assume the active process is
            // also a BaseContAnaProcess and an IContAnaProcessExecute; otherwise an
            // InvalidCastException is thrown.
            if (moActiveProcess.IsProcessExec == true)
            {
                // Both condition setters run before EnableInputCommand, so SetChecked sees the
                // updated stored input type.
                ContAnaSystemCond.GetInstance.OperationCond.SetFirstInputType(((BaseContAnaProcess)moActiveProcess));
                ContAnaSystemCond.GetInstance.OperationCond.SetAngleCalcPointInputType(((IContAnaProcessExecute)moActiveProcess));
                this.EnableInputCommand(moActiveProcess.InputTypeInfo);
            }
        }

        /// <summary>
        /// 入力メニューの有効・無効を設定する
        /// </summary>
        internal E_InputType EnableInputCommandNextCalcPointInput()
        {
            // When the process is executing, GetFirstInputType is called on the condition before
            // the commands are rebuilt, and the checked type is returned.
            if (moActiveProcess.IsProcessExec == true)
            {
                ContAnaSystemCond.GetInstance.OperationCond.GetFirstInputType(((IContAnaProcessExecute)moActiveProcess));
                return this.EnableInputCommand(moActiveProcess.InputTypeInfo);
            }
            else
            {
                // When the process is not executing, all nine image-bearing input commands end up
                // disabled, unchecked and showing unselected images, and None is returned.
                this.InputMenuMenuEnableAllClear();
                this.InputMenuMenuCheckAllClear();
                this.ResetInputCommandIcon();
            }

            // None maps to cmdInputNone in moInputCommandList, so a caller that clicks the
            // returned type's command runs the MenuItemInputNone item.
            return E_InputType.None;
        }

        /// <summary>
        /// 入力メニューの有効・無効を設定する。
        /// 角度基準点設定用。
        /// </summary>
        internal E_InputType EnableInputCommandAngleBasePoint()
        {
            // Angle-base-point mode. Everything is cleared first; then only arbitrary point and
            // element recall can be enabled, and only in the basic menu state.
            this.InputMenuMenuEnableAllClear();
            this.InputMenuMenuCheckAllClear();

            btnTimingButton1.Enabled = false;
            btnTimingButton2.Enabled = false;

            //任意点入力
            cmdArbitraryPoint.Enabled = ContAnaMenuTool.IsBasicState;
            //要素リコール
            cmdElementRecall.Enabled = ContAnaMenuTool.IsBasicState;

            // The stored AngleBasePointInputType must be a key of moInputCommandList, or the
            // indexer throws KeyNotFoundException.
            E_InputType eInputType = ContAnaSystemCond.GetInstance.OperationCond.AngleBasePointInputType;
            moInputCommandList[eInputType].Checked = true;

            // The reset touches only Icon and Category, so the Checked value set above survives.
            // The reset also makes the Category differ from SELECT, so a type with an image always
            // gets its selected image, for example OptionalPointInput_Selected for ArbitraryPoint.
            this.ResetInputCommandIcon();
            Tuple<Icon, String> tupIcon = this.GetInputCommandIcon(eInputType, true);
            //アイコンが非null かつ　状態カテゴリが違ったらアイコン変更
            if (tupIcon.Item1 != null && moInputCommandList[eInputType].Category != tupIcon.Item2)
            {
                moInputCommandList[eInputType].Icon = tupIcon.Item1;
                moInputCommandList[eInputType].Category = tupIcon.Item2;
            }

            return eInputType;
        }

        /// <summary>
        /// 入力メニューの有効・無効を設定する。
        /// カーソル原点点設定用。
        /// </summary>
        internal E_InputType EnableInputCommandCursorOriginPoint()
        {
            // Cursor-origin mode allows only arbitrary-point input. Unlike the angle-base-point
            // variant, the type is fixed here rather than read from the operation condition.
            this.InputMenuMenuEnableAllClear();
            this.InputMenuMenuCheckAllClear();

            btnTimingButton1.Enabled = false;
            btnTimingButton2.Enabled = false;

            //任意点入力
            cmdArbitraryPoint.Enabled = ContAnaMenuTool.IsBasicState;

            // Fixed to ArbitraryPoint, which is also the value returned at the end.
            E_InputType eInputType = E_InputType.ArbitraryPoint;
            moInputCommandList[eInputType].Checked = true;

            this.ResetInputCommandIcon();
            Tuple<Icon, String> tupIcon = this.GetInputCommandIcon(eInputType, true);
            //アイコンが非null かつ　状態カテゴリが違ったらアイコン変更
            if (tupIcon.Item1 != null && moInputCommandList[eInputType].Category != tupIcon.Item2)
            {
                moInputCommandList[eInputType].Icon = tupIcon.Item1;
                moInputCommandList[eInputType].Category = tupIcon.Item2;
            }

            return E_InputType.ArbitraryPoint;
        }

        /// <summary>
        /// 入力メニューの有効・無効を全体的にfalseにする
        /// </summary>
        private void InputMenuMenuEnableAllClear()
        {
            // Covers the nine input commands that have images. cmdInputNone, cmdInputParameter and
            // the two mouse-move commands are not touched.
            this.cmdFormPoint.Enabled = false;
            this.cmdFormScope.Enabled = false;
            this.cmdAngleFormPoint.Enabled = false;
            this.cmdAngleFormScope.Enabled = false;
            this.cmdRectangleScope.Enabled = false;
            this.cmdArbitraryPoint.Enabled = false;
            this.cmdElementRecall.Enabled = false;
            this.cmdSegment.Enabled = false;
            this.cmdElementScope.Enabled = false;
        }

        /// <summary>
        /// 入力メニューのチェック状態を全体的にfalseにする
        /// </summary>
        private void InputMenuMenuCheckAllClear()
        {
            // Clears Checked only; images stay as they are. Callers run ResetInputCommandIcon
            // separately when the images must follow.
            this.cmdFormPoint.Checked = false;
            this.cmdFormScope.Checked = false;
            this.cmdAngleFormPoint.Checked = false;
            this.cmdAngleFormScope.Checked = false;
            this.cmdRectangleScope.Checked = false;
            this.cmdArbitraryPoint.Checked = false;
            this.cmdElementRecall.Checked = false;            
            this.cmdSegment.Checked = false;
            this.cmdElementScope.Checked = false;
        }

        /// <summary>
        /// 入力パネルの補助メニューの使用可否・チェック状態を全てクリアし、
        /// 直前の要素・原点を非表示にする。
        /// </summary>
        private void MenuEnableCheckAllClear()
        {
            //表示レイアウト設定グループ
            this.cmdFormAllSelect.Enabled = false;
            // First step of every full rebuild: all auxiliary commands start disabled and
            // unchecked, and the Set*Enabled methods turn back on only what the current state
            // allows. The input-type commands are not handled here.
            this.cmdCalculator.Enabled = false;

            this.cmdVerticalHorizontal.Enabled = false;
            this.cmdStandardLimitless.Enabled = false;
            this.cmdRepeat.Enabled = false;
            this.cmdCalcPointReentry.Enabled = false;
            this.cmdBeforeCalcResult.Enabled = false;
            this.cmdOrigin.Enabled = false;
            this.cmdUndo.Enabled = false;
            this.cmdExecute.Enabled = false;
            this.cmdDisplayLayout.Enabled = false;
            this.cmdVerticalArrangement.Enabled = false;
            this.cmdHorizontalArrangement.Enabled = false;
            this.cmdAngleBasePoint.Enabled = false;
            cmdCursorOriginPoint.Enabled = false;
            cmdCursorOriginPointClear.Enabled = false;
            cmdDetail.Enabled = false;

            //表示レイアウト設定グループ
            this.cmdVerticalHorizontal.Checked = false;
            // Unchecking cmdVerticalHorizontal has no lasting visual effect, because no code in
            // this class sets its Checked back to true.
            this.cmdStandardLimitless.Checked = false;
            this.cmdRepeat.Checked = false;
            cmdDisplayLayout.Checked = false;
            cmdDetail.Checked = false;
            cmdAngleBasePoint.Checked = false;
            cmdCursorOriginPoint.Checked = false;
            cmdCursorOriginPointClear.Checked = false;

            //直前の要素・原点はVisibleで可視を設定するコードがあまりに多いので、
            //ここでまとめて振り分けておく。
            this.cmdBeforeCalcResult.Visible = false;
            // Both commands stay hidden unless the normal branch of OnMenuCommandSetting reaches
            // SetOriginEnabled and SetBeforeCalcResultEnabled. In select mode and in the two
            // setting modes they remain invisible.
            this.cmdOrigin.Visible = false;
        }
        #endregion

        #region メニューの動的判定用メソッド群

        #region バックグラウンドイベント処理
        /// <summary>
        /// バックグラウンドイベント解除
        /// </summary>
        public void EventCancel() 
        {
            // Public entry from IEventCancellation. Afterwards the panel ignores manager,
            // menu-tool and input-type events until InitSettings subscribes again.
            this.EventDelete();
        }

        /// <summary>
        /// バックグラウンドイベント登録
        /// </summary>
        private void EventRegist()
        {
            // These events are reached through the ContAnaMenuTool type rather than through an
            // instance. Their subscriptions therefore outlive this control unless EventDelete
            // removes them.
            ContAnaMenuTool.ChangeEnableStateEvent += this.OnChangeEnableState;
            ContAnaMenuTool.ChangeDisplayLayoutSetting += this.OnDisplayLayoutSetting;

            // ChangeProcessListEvent and InputPanelButtonEnableEvent both lead to the full rebuild
            // in OnMenuCommandSetting.
            this.moFrameContAna.ContAnaManager.NextPointInputEvent += this.OnNextPointInput;
            this.moFrameContAna.ContAnaManager.SelectProcessEvent += this.OnSelectProcess;
            this.moFrameContAna.ContAnaManager.ExecuteProcessEvent += this.OnExecuteProcess;
            this.moFrameContAna.ContAnaManager.ChangeProcessListEvent += this.OnMenuCommandSetting;
            this.moFrameContAna.ContAnaManager.InputPanelButtonEnableEvent += this.OnMenuCommandSetting;
        }

        /// <summary>
        /// バックグラウンドイベント削除
        /// </summary>
        private void EventDelete()
        {
            // With no frame stored there is nothing to remove. This covers the first InitSettings
            // call and an EventCancel before initialization.
            if (this.moFrameContAna != null)
            {
                ContAnaMenuTool.ChangeEnableStateEvent -= this.OnChangeEnableState;
                ContAnaMenuTool.ChangeDisplayLayoutSetting -= this.OnDisplayLayoutSetting;

                this.moFrameContAna.ContAnaManager.NextPointInputEvent -= this.OnNextPointInput;
                this.moFrameContAna.ContAnaManager.SelectProcessEvent -= this.OnSelectProcess;
                this.moFrameContAna.ContAnaManager.ExecuteProcessEvent -= this.OnExecuteProcess;
                this.moFrameContAna.ContAnaManager.ChangeProcessListEvent -= this.OnMenuCommandSetting;
                this.moFrameContAna.ContAnaManager.InputPanelButtonEnableEvent -= this.OnMenuCommandSetting;
            }
            // The current input type's subscription is removed as well, so an input type left
            // behind cannot trigger rebuilds of a panel that has been detached.
            if (this.moActiveInputType != null)
            {
                this.moActiveInputType.MenuUpdateEvent -= this.OnMenuCommandSetting;
            }
        }
        #endregion

        #region メニュー強調表示処理
        /// <summary>
        /// リソースの更新を行う。
        /// </summary>
        public void LoadResource()
        {
            // Writes the localized strings for every command held by chdInputPanel.
            ContAnaMenuTool.SetMenuResString(this.chdInputPanel);
        }
        #endregion

        #region イベント発生時 メソッド

        #region イベント発生時 メソッド
        /// <summary>
        /// 次形状点求めイベント発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnNextPointInput(Object sender, ContAnaProcessEventArgs e)
        {
            // The event's process must implement IContAnaProcessCalcPointInput, or the cast
            // throws.
            moActiveProcess = ((IContAnaProcessCalcPointInput)e.ContAnaProcess);

            // The state controller is told about the new point before it decides which commands to
            // enable and which type to activate.
            moFrameContAna.OperationStateController.CtlInputPanel_OnNextPointInput(moFrameContAna, moActiveProcess);

            // The returned type must be a key of moInputCommandList for the lookup below.
            E_InputType eInputType = moFrameContAna.OperationStateController.CtlInputPanel_EnableCommandNextPointInput(this);

            // Simulates a click with ClickSourceEnum.Code. The chosen type then goes through the
            // same path as a user click: new input-type object, moved subscription, controller
            // update, full rebuild and hand-off to the active display controller.
            OnMenuItemInputFrame_Click(this.moInputCommandList[eInputType], new ClickEventArgs(ClickSourceEnum.Code, null, null));
        }

        /// <summary>
        /// プロセス選択イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnSelectProcess(Object sender, ContAnaProcessEventArgs e)
        {
            // A direct cast lets a null process through, and the guard below then skips the whole
            // update.
            moActiveProcess = (IContAnaProcessCalcPointInput)e.ContAnaProcess;

            if (moActiveProcess != null)
            {
                try
                {
                // Repaint stays off until the finally block, so the clear-then-reenable sequence
                // is never painted halfway.
                NativeMethods.SuspendDrawing(this.Handle);

                // Clearing first means that only layout, undo and move state are enabled
                // afterwards; the other auxiliary commands stay off while a process is being
                // selected.
                this.MenuEnableCheckAllClear();
                this.ResetInputMenuCommandIcon();

                this.MenuDisplayLayoutSetting();
                this.SetDisplayLayoutIcon();

                //処理にUndo可能メニューが使用されていたら、Undoメニューを有効化する
                if (moActiveInputType.IsUndo == true || moActiveProcess.IsCalcPointUndo == true)
                {
                    // Undo is enabled here without the IsUndoState check that SetUndoEnabled
                    // applies.
                    this.cmdUndo.Enabled = true;
                }

                // SetMoveEnabled reads moActiveInputType before it is replaced on the next line,
                // so the move state reflects the previous input type.
                SetMoveEnabled();

                // After a process is selected, input switches to choosing among the process's
                // previous results. The process must also be a CalcElement for PreResultList to be
                // read.
                moActiveInputType = new InputResultSelect(moFrameContAna, (((CalcElement)moActiveProcess).PreResultList));
                moFrameContAna.ActiveController.SetCalcPointInputProcess(moActiveInputType, true);

                // The menu tool is put into candidate-select mode only after the display
                // controller has received the new input type.
                ContAnaMenuTool.SetCandidateSelectMode = true;
                }
                finally
                {
                    NativeMethods.ResumeDrawing(this.Handle);

                    // Repaints once, after the batched changes.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// プロセス実行イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnExecuteProcess(Object sender, EventArgs e)
        {
            // External execute requests go through PerformClick, which raises Click and reaches
            // OnMenuItemFrame_Click with the MenuItemExecute item. A disabled execute button
            // therefore cannot be triggered this way.
            if (cmdExecute.Enabled == true)
            {
                cmdExecute.PerformClick();
            }
        }

        /// <summary>
        /// 表示レイアウト設定メソッド
        /// 計算点入力モード以外でも使用出来る表示レイアウト関連を別途管理
        /// </summary>
        private void OnDisplayLayoutSetting(object sender, EventArgs e)
        {
            // Updates only the layout-related commands. Other commands keep their state, and
            // repaint is not suspended on this path.
            this.MenuDisplayLayoutSetting();
            this.SetDisplayLayoutIcon();
        }

        /// <summary>
        /// 使用可否状態変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnChangeEnableState(Object sender, EventArgs e)
        {
            // Ignored when there is no process, or when its point input is not running.
            if (moActiveProcess != null)
            {
                //計算点入力実行中以外の場合は状態を変更させない。
                if (moActiveProcess.IsProcessExec == false)
                {
                    return;
                }

                // The operation state controller receives this panel and decides which of the
                // ChangeEnableState* methods applies.
                moFrameContAna.OperationStateController.CtlInputPanel_ChangeEnableEnableState(this);
            }
        }

        /// <summary>
        /// 計算点入力モード時の使用状態変更メソッド
        /// </summary>
        internal void ChangeEnableStateCalcPointInputMode()
        {
            // Only commands that the process's InputTypeInfo marks as enabled are touched, and
            // they follow IsBasicState. For example, FormScope allowed by InputTypeInfo is
            // disabled while IsBasicState is false and comes back when it turns true. Commands
            // that InputTypeInfo disables stay disabled.
            InputTypeInfo oInputTypeInfo = moActiveProcess.InputTypeInfo;

            foreach (var pair in moInputCommandList)
            {
                StateCommand oStateCommand = oInputTypeInfo.GetStateCommand(pair.Key);

                if (oStateCommand.Enabled == true)
                {
                    pair.Value.Enabled = ContAnaMenuTool.IsBasicState;
                }
            }
        }

        /// <summary>
        /// 角度基準点設定モード時の使用状態変更メソッド
        /// </summary>
        internal void ChangeEnableStateAngleBasePointSettingMode()
        {
            // Fixed pattern for angle-base-point mode: only arbitrary point and element recall
            // stay usable. Unlike EnableInputCommandAngleBasePoint, this also disables
            // cmdFormAllSelect and does not consult IsBasicState.
            this.cmdFormPoint.Enabled = false;
            this.cmdFormScope.Enabled = false;
            this.cmdArbitraryPoint.Enabled = true;
            this.cmdRectangleScope.Enabled = false;
            this.cmdElementRecall.Enabled = true;
            this.cmdFormAllSelect.Enabled = false;
            this.cmdAngleFormPoint.Enabled = false;
            this.cmdAngleFormScope.Enabled = false;
            this.cmdSegment.Enabled = false;
            this.cmdElementScope.Enabled = false;
        }

        /// <summary>
        /// カーソル原点設定モード時の使用状態変更メソッド
        /// </summary>
        internal void ChangeEnableStateCursorOriginPointSettingMode()
        {
            // Cursor-origin mode leaves only arbitrary point usable, matching
            // EnableInputCommandCursorOriginPoint except for the IsBasicState check.
            this.cmdFormPoint.Enabled = false;
            this.cmdFormScope.Enabled = false;
            this.cmdArbitraryPoint.Enabled = true;
            this.cmdRectangleScope.Enabled = false;
            this.cmdElementRecall.Enabled = false;
            this.cmdFormAllSelect.Enabled = false;
            this.cmdAngleFormPoint.Enabled = false;
            this.cmdAngleFormScope.Enabled = false;
            this.cmdSegment.Enabled = false;
            this.cmdElementScope.Enabled = false;
        }

        /// <summary>
        /// メニュー設定メソッド
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void OnMenuCommandSetting(Object sender, EventArgs e)
        {
            // Full menu rebuild, with this order: clear everything, reset images, apply layout
            // state, apply move state, then branch on the process and input-type state. Each later
            // Set* step relies on the cleared starting point.
            try
            {
                NativeMethods.SuspendDrawing(this.Handle);

                this.MenuEnableCheckAllClear();
                this.ResetInputMenuCommandIcon();

                this.MenuDisplayLayoutSetting();
                this.SetDisplayLayoutIcon();

                // Called here so the move controls get a state even when the method returns early
                // below. The normal branch calls it again with the same inputs.
                this.SetMoveEnabled();

                //計算点情報が外部で変更された場合は解析パネルの設定変更処理は行わない
                if (this.moActiveProcess.IsProcessExec == false)
                {
                    // The return happens inside the try block, so the finally block still resumes
                    // drawing and refreshes.
                    return;
                }

                // In result-select mode all input commands are disabled, and only undo may come
                // back on. Display layout is switched off even though MenuDisplayLayoutSetting may
                // have enabled it just before.
                if (moActiveInputType.SelectMode == true)
                {
                    this.InputMenuMenuEnableAllClear();

                    if (moActiveInputType.IsUndo == true || moActiveProcess.IsCalcPointUndo == true)
                    {
                        this.cmdUndo.Enabled = true;
                    }

                    //表示レイアウト制御
                    cmdDisplayLayout.Enabled = false;
                }
                else if (this.moActiveInputType != null)
                {
                    //電卓
                    this.SetCalcculatorEnabled();
                    // In angle-base-point setting mode only that command is enabled (in the basic
                    // state) and shown checked; the other auxiliary commands stay cleared.
                    if (moFrameContAna.OperationStateController.IsAngleBasePointSettingMode == true)
                    {
                        //角度基準点入力
                        this.cmdAngleBasePoint.Enabled = ContAnaMenuTool.IsBasicState;
                        this.cmdAngleBasePoint.Checked = true;
                        this.SetAngleBasePointIcon();
                    }
                    else if (moFrameContAna.OperationStateController.IsCursorOriginPointSettingMode == true)
                    {
                        // Same pattern for cursor-origin setting mode.
                        cmdCursorOriginPoint.Enabled = ContAnaMenuTool.IsBasicState;
                        cmdCursorOriginPoint.Checked = true;
                        this.SetCursorOriginPointIcon();
                    }
                    else
                    {
                        // Order matters in this branch. SetAngleBasePointEnabled reads the Enabled
                        // values that EnableInputCommand gave the angle input commands, and each
                        // Set*Icon call follows the step that sets its command's Checked value.
                        this.SetCursorOriginPointEnabled();
                        this.SetCursorOriginPointClearEnabled();
                        this.SetAngleBasePointEnabled();
                        this.SetAngleBasePointIcon();
                        this.SetFormAllSelectEnabled();
                        this.SetCursorVerticalHorizontalEnabled();
                        this.SetCursorStandardLimitlessEnabled();
                        this.SetStandardLimitlessIcon();
                        this.SetRepeatEnabled();
                        this.SetRepeatIcon();
                        // Gives the same result as the earlier call, because nothing in between
                        // changes the values it reads.
                        this.SetMoveEnabled();
                        //（要求1）Visible制御
                        this.SetCalcPointReentryEnabled();
                        //（要求2）Visible制御
                        this.SetBeforeCalcResultEnabled();
                        //（要求3）Visible制御
                        this.SetOriginEnabled();
                        //Undoボタンの使用判定
                        this.SetUndoEnabled();
                        // Execute and Detail both follow their process flags and IsBasicState.
                        this.SetExecuteEnabled();
                        this.SetDetailEnabled();
                        this.SetDetailIcon();
                    }
                }
            }
            finally
            {
                // Runs after a normal finish, the early return or an exception, so the control
                // never stays frozen.
                NativeMethods.ResumeDrawing(this.Handle);

                this.Refresh();
            }
        }
        #endregion

        #region CheckAllClearで数えられた状態からメニュー毎に使用判定を行う

        #region Cursor系
        /// <summary>
        /// カーソル原点のボタンの使用判定
        /// </summary>
        private void SetCursorOriginPointEnabled()
        {
            //平面図表示時以外は使用不可
            if (moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
            {
                // Usable only in the rectangular-coordinate display, and there only in the basic
                // menu state.
                this.cmdCursorOriginPoint.Enabled = ContAnaMenuTool.IsBasicState;
            }
            else
            {
                this.cmdCursorOriginPoint.Enabled = false;
            }
        }

        /// <summary>
        /// カーソル原点クリアのボタンの使用判定
        /// </summary>
        private void SetCursorOriginPointClearEnabled()
        {
            //平面図表示時以外は使用不可
            if (moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
            {
                // In the rectangular view, the clear command follows whether a cursor origin is
                // currently active.
                this.cmdCursorOriginPointClear.Enabled = moFrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active;
            }
            else
            {
                this.cmdCursorOriginPointClear.Enabled = false;
            }
        }

        /// <summary>
        /// 角度基準点のボタンの使用判定
        /// </summary>
        private void SetAngleBasePointEnabled()
        {
            //平面図表示時
            if (moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
            {
                // The angle base point only becomes available when at least one angle input
                // command is enabled. It therefore depends on the input commands having been set
                // before this call.
                if (cmdAngleFormPoint.Enabled == true || cmdAngleFormScope.Enabled == true)
                {
                    cmdAngleBasePoint.Enabled = ContAnaMenuTool.IsBasicState;
                }
                else
                {
                    cmdAngleBasePoint.Enabled = false;
                }
            }
            else
            {
                cmdAngleBasePoint.Enabled = false;
            }

            // Always unchecked here. Only the angle-base-point setting branch of
            // OnMenuCommandSetting shows it checked.
            cmdAngleBasePoint.Checked = false;
        }
        #endregion

        /// <summary>
        /// 詳細のボタンの使用判定
        /// </summary>
        private void SetDetailEnabled()
        {
            // Enabled needs both the process's IsDetail and the basic state.
            if (this.moActiveProcess.IsDetail == true && ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdDetail.Enabled = true;
            }
            else
            {
                this.cmdDetail.Enabled = false;
            }
            // Checked follows DetailOnOff whether or not the button is enabled, so a disabled
            // button can still appear checked.
            this.cmdDetail.Checked = this.moActiveProcess.DetailOnOff;
            if (this.cmdDetail.Checked == true)
            {
                // The text, and the tooltip copied from it, switch between the on and off resource
                // strings to match the checked state.
                this.cmdDetail.Text = ResManager.GetString("Res_MultiScopeOn");
            }
            else
            {
                this.cmdDetail.Text = ResManager.GetString("Res_MultiScopeOff");
            }

            this.cmdDetail.ToolTipText = this.cmdDetail.Text;
        }

        /// <summary>
        /// 実行のボタンの使用判定
        /// </summary>
        private void SetExecuteEnabled()
        {
            // Enabled only when the process reports it can execute and the menu is in the basic
            // state.
            if (moActiveProcess.IsExecute == true && ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdExecute.Enabled = true;
            }
            else
            {
                this.cmdExecute.Enabled = false;
            }
        }

        /// <summary>
        /// Undoのボタンの使用判定
        /// </summary>
        private void SetUndoEnabled()
        {
            // Undo needs undo support from the input type or the process, plus the menu tool's
            // undo state. Any other combination disables it.
            if (moActiveInputType.IsUndo == true || moActiveProcess.IsCalcPointUndo == true)
            {
                if (ContAnaMenuTool.IsUndoState == true)
                {
                    this.cmdUndo.Enabled = true;
                }
                else
                {
                    this.cmdUndo.Enabled = false;
                }
            }
            else
            {
                this.cmdUndo.Enabled = false;
            }
        }

        /// <summary>
        /// 原点（要求3）のボタンの使用判定
        /// </summary>
        private void SetOriginEnabled()
        {
            // Visibility comes from the process. When visible, the button is enabled only in the
            // basic state and only if no arbitrary-point result in the buffer lies at the origin.
            // For example, a buffered arbitrary point at (0, 0) disables it; one at (5, 3) alone
            // leaves it enabled. When hidden, Enabled keeps the false set by
            // MenuEnableCheckAllClear.
            bool eIsVisible = false;
            this.cmdOrigin.Visible = moActiveProcess.VisibleOrigin;
            if (this.cmdOrigin.Visible == true)
            {
                //通常時の判定
                if (ContAnaMenuTool.IsBasicState == true)
                {
                    eIsVisible = true;
                    CalcPointBuffer oCalcPointBuffer = ((BaseContAnaProcess)moActiveProcess).CalcPointBuffer;
                    foreach (CalcPointInputTypeResult oCalcPointInputTypeResult in oCalcPointBuffer.CalcPointList)
                    {
                        InputArbitraryPointResult oArbitraryResult = oCalcPointInputTypeResult as InputArbitraryPointResult;
                        if (oArbitraryResult != null)
                        {
                            // Only the first point of each arbitrary-point result is compared,
                            // using the equality defined for IRTuple2d.
                            if (((IRTuple2d)oArbitraryResult.CalcPoint[0]).Equals((IRTuple2d)new Point2d(0, 0)))
                            {
                                eIsVisible = false;
                                break;
                            }
                        }
                    }
                }

                this.cmdOrigin.Enabled = eIsVisible;
            }
        }

        /// <summary>
        /// 直前の要素（要求2）のボタンの使用判定
        /// </summary>
        private void SetBeforeCalcResultEnabled()
        {
            bool eIsVisible = false;
            // Visibility comes from the process. Enabling requires, in order: no manual (script)
            // availability, the basic state, a last process that is a CalcElement in the current
            // display mode with a coordinate-converted geometric point, and that this element is
            // not yet referenced in the active buffer.
            this.cmdBeforeCalcResult.Visible = moActiveProcess.VisibleBeforeCalcResult;

            if (this.cmdBeforeCalcResult.Visible == true)
            {
                if (moFrameContAna.ContAnaManager.IsAvailableManual == false)
                {
                    if (ContAnaMenuTool.IsBasicState == true)
                    {
                        //パラメータ
                        CalcElement oParameter = moFrameContAna.ContAnaManager.LastContAnaProcess() as CalcElement;

                        if (oParameter != null)
                        {
                            if (oParameter.CoordinateMode == moFrameContAna.DisplayMode)
                            {
                                //座標系変換による幾何点が存在するか
                                if (oParameter.Coord2GeometricElementPoint != null)
                                {
                                    eIsVisible = true;
                                    CalcPointBuffer oCalcPointBuffer = ((BaseContAnaProcess)moActiveProcess).CalcPointBuffer;

                                    //既に参照登録されていたらメニューを有効化しない
                                    foreach (CalcPointInputTypeResult oCalcPointInputTypeResult in oCalcPointBuffer.CalcPointList)
                                    {
                                        // A single buffered result whose ProcessElement equals the
                                        // last element is enough to disable the command, so the
                                        // same element cannot be added twice.
                                        if (oParameter.Equals(oCalcPointInputTypeResult.ProcessElement))
                                        {
                                            eIsVisible = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Assigned even when the command is hidden, in which case it becomes false.
            this.cmdBeforeCalcResult.Enabled = eIsVisible;
        }

        /// <summary>
        /// 計算点再登録（要求1）のボタンの使用判定
        /// </summary>
        private void SetCalcPointReentryEnabled()
        {
            // CollationScope processes use a separate rule based on the last best-fit run. All
            // other process types use the general reentry checks.
            if (moActiveProcess.ProcessType.Equals(E_ContAnaProcessType.CollationScope))
            {
                cmdCalcPointReentry.Enabled = this.CheckCalcPointReentryEnabledCollationScope();
            }
            else
            {
                cmdCalcPointReentry.Enabled = this.CheckCalcPointReentryEnabled();
            }
        }

        /// <summary>
        /// 計算点再登録判定（CollationScope時のみ使用する判定となり、計算点再登録（要求1）のボタンの使用判定の派生メソッド）
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckCalcPointReentryEnabledCollationScope()
        {
            //自動実行スクリプトモードかどうか
            if (moFrameContAna.ContAnaManager.IsAvailableManual == true) { return false; }
            //通常時かどうか
            if (ContAnaMenuTool.IsCalcPointReentryState == false) { return false; }

            //最後に実行されたプロセスがベストフィットか
            CalcBestFit oBestFit = moFrameContAna.ContAnaManager.LastContAnaProcess() as CalcBestFit;
            // The last process must be a best fit whose target is the currently selected form. For
            // example, a best fit on form 2 while form 3 is selected leaves reentry disabled.
            if (oBestFit == null) { return false; }
            //ベストフィットの対象形状が選択中の形状か
            if (oBestFit.TargetFormNumber != moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber) { return false; }

            return true;
        }

        /// <summary>
        /// 計算点再登録判定（計算点再登録（要求1）のボタンの使用判定の派生メソッド）
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckCalcPointReentryEnabled()
        {
            //計算点再入力の許可か？
            if (moActiveProcess.EnabledReentry == false) { return false; }
            //自動実行スクリプトモードかどうか
            if (moFrameContAna.ContAnaManager.IsAvailableManual == true) { return false; }
            //通常時かどうか
            if (ContAnaMenuTool.IsCalcPointReentryState == false) { return false; }

            //最後に実行されたプロセスは何か？
            BaseContAnaProcess oPreProcess = moFrameContAna.ContAnaManager.LastContAnaProcess();
            // A chain of early returns; the first failed condition disables reentry. The last
            // process's FormNumber must also be a valid index into FormDataInfoList for the
            // display check below.
            if (oPreProcess == null) { return false; }
            //最後に実行されていたプロセスは、表示モードと同一のものか
            if (oPreProcess.CoordinateMode != moFrameContAna.DisplayMode) { return false; }

            //最後に実行されていたプロセスの形状が表示されていない場合は対象外とする。
            if (oPreProcess.ContAnaManager.FormDataManager.FormDataInfoList[oPreProcess.FormNumber].RectDisplayFlag == false) { return false; }

            //最後に実行されていたプロセス側がEnableになっているか調べる
            if (oPreProcess.EnabledReentry == false) { return false; }
            // Both the active process and the last executed process must allow reentry.
            return true;
        }
        #endregion

        #region 計算点入力の種類毎の初期化処理
        /// <summary>
        /// 微小移動の使用判定
        /// </summary>
        private void SetMoveEnabled()
        {
            // Starts enabled. Any of the three conditions below turns it off, and the IsMove
            // condition fails only when neither the process nor the input type can move.
            bool eIsEnabled = true;

            //画面コントローラが現在の状態で微小移動機能を無効化しているかどうか
            if (moFrameContAna.OperationStateController.MoveEnabled == false)
            {
                eIsEnabled = false;
            }

            //現在の状態で微小移動機能を無効化しているかどうか
            if (ContAnaMenuTool.IsBasicState == false)
            {
                eIsEnabled = false;
            }

            //移動可能な状態かどうか
            if (moActiveProcess.IsMove == false && moActiveInputType.IsMove == false)
            {
                eIsEnabled = false;
            }

            // Applies to the command controls that host the two timing buttons.
            this.cctMoveForward.Enabled = eIsEnabled;
            this.cctMoveBack.Enabled = eIsEnabled;
        }

        /// <summary>
        /// リピートの使用判定
        /// </summary>
        private void SetRepeatEnabled()
        {
            // When repeat is allowed, the check mark mirrors the stored Repeat setting. When it is
            // not allowed, the stored setting is also cleared, so a Repeat that was on is turned
            // off the first time the conditions fail and stays off.
            if (RepeatEnabledCheck() == true)
            {
                this.cmdRepeat.Enabled = true;
                this.cmdRepeat.Checked = ContAnaSystemCond.GetInstance.OperationCond.Repeat;
            }
            else
            {
                this.cmdRepeat.Enabled = false;
                this.cmdRepeat.Checked = false;
                ContAnaSystemCond.GetInstance.OperationCond.Repeat = false;
            }
        }

        /// <summary>
        /// リピート判定
        /// </summary>
        private bool RepeatEnabledCheck()
        {
            //最後に実行されたプロセスは何か？
            BaseContAnaProcess oLastProcess = moFrameContAna.ContAnaManager.LastContAnaProcess();
            // Each failed condition returns false. Besides the checks shown here, the active input
            // type's IsRepeat decides whether the last input result can be repeated with it.
            if (oLastProcess == null) { return false; }
            //最後に有効になった計算点は何か？
            if (oLastProcess.CalcPointBuffer.LastInputTypeResult == null) { return false; }

            //現在の表示モードが平面図か
            if (moFrameContAna.DisplayMode != E_ContAnaCoordinateMode.RectCoord) { return false; }
            //自動実行スクリプトモードかどうか
            if (moFrameContAna.ContAnaManager.IsAvailableManual == true) { return false; }
            //通常時かどうか
            if (ContAnaMenuTool.IsRepeatState == false) { return false; }

            /////////////////////////////////////////////////////////////////////////////////
            // ◇最後に入力されたタイプから現在使用可能なタイプかどうか
            if (!moActiveInputType.IsRepeat(oLastProcess.CalcPointBuffer.LastInputTypeResult)) { return false; }

            ////////////////////////////////////////////////////////////////////////////////
            // ◇最後に実行されていたプロセスが表示されているどうか
            if (moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[oLastProcess.FormNumber].RectDisplayFlag == false) { return false; }

            // Both the last process's form and the form of its last input point must be displayed
            // in the rectangular view.
            CalcPointInputTypeResult oCalcPointInputTypeResult = oLastProcess.CalcPointBuffer.LastInputTypeResult;
            //最後に入力された計算点の形状が表示されているかどうか
            if (moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[oCalcPointInputTypeResult.FormNumber].RectDisplayFlag == false) { return false; }

            return true;
        }

        /// <summary>
        /// カーソル基準線の停止モードの使用判定
        /// </summary>
        private void SetCursorStandardLimitlessEnabled()
        {
            // Enabled only when the input type supports the limitless cursor and the menu is in
            // the basic state.
            if (moActiveInputType.IsCursorStandardLimitless == true &&
              ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdStandardLimitless.Enabled = true;
            }
            else
            {
                this.cmdStandardLimitless.Enabled = false;
            }

            if (this.cmdStandardLimitless.Enabled == true)
            {
                // Only ever set to true. The false case relies on MenuEnableCheckAllClear having
                // run earlier in the same rebuild.
                if (ContAnaSystemCond.GetInstance.OperationCond.CursorStandardLimitless != E_CursorStandardLimitless.Standard)
                {
                    this.cmdStandardLimitless.Checked = true;
                }
            }
        }

        /// <summary>
        /// カーソル基準線の縦横アイコンの使用判定
        /// </summary>
        private void SetCursorVerticalHorizontalEnabled()
        {
            // Enabled only when the input type supports the direction switch and the menu is in
            // the basic state.
            if (moActiveInputType.IsCursorVerticalHorizontal == true &&
              ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdVerticalHorizontal.Enabled = true;
            }
            else
            {
                this.cmdVerticalHorizontal.Enabled = false;
            }

            //ここの使用判定は決して、cmdVerticalHorizontal.Checked = true; にならず、
            //条件付きアイコン変更のみ制御を行っている。
            //これは、カーソル基準線の縦横には状態が多く存在し、チェックマークとは反し、
            //カーソル基準線の有無によるチェックマークと
            //選択している基準線の状態の記号図を区分して見せるために
            //分けて作っていることに起因している。
            if (this.cmdVerticalHorizontal.Enabled == true)
            {
                // The icon and both timing-button images change only when the direction marker
                // changes. Horizontal gives MoveDown on button 1 and MoveUp on button 2; any other
                // direction value gives MoveBack and MoveBefore. ResetInputMenuCommandIcon does
                // not touch this command, so the marker persists between rebuilds.
                if (ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal ==
                   E_CursorVerticalHorizontal.Horizontal)
                {
                    if (this.cmdVerticalHorizontal.Category != ICONSTATUS_HORIZONTAL)
                    {
                        this.cmdVerticalHorizontal.Icon = CursorVerticalHorizontalIconManager.CursorHorizontal;
                        this.cmdVerticalHorizontal.Category = ICONSTATUS_HORIZONTAL;
                        this.btnTimingButton1.ImageKey = "MoveDown.ico";
                        this.btnTimingButton2.ImageKey = "MoveUp.ico";
                    }
                }
                else if (this.cmdVerticalHorizontal.Category != ICONSTATUS_VERTICAL)
                {
                    this.cmdVerticalHorizontal.Icon = CursorVerticalHorizontalIconManager.CursorVertical;
                    this.cmdVerticalHorizontal.Category = ICONSTATUS_VERTICAL;
                    this.btnTimingButton1.ImageKey = "MoveBack.ico";
                    this.btnTimingButton2.ImageKey = "MoveBefore.ico";
                }
            }
        }

        /// <summary>
        /// 電卓の使用判定
        /// </summary>
        private void SetCalcculatorEnabled()
        {
            // Enabled only when the input type allows the calculator and the menu is in the basic
            // state.
            if (moActiveInputType.IsCalculator == true &&
              ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdCalculator.Enabled = true;
            }
            else
            {
                this.cmdCalculator.Enabled = false;
            }
        }

        /// <summary>
        /// 形状評価の形状全点使用判定
        /// </summary>
        private void SetFormAllSelectEnabled()
        {
            // Enabled only when the process allows all-points selection and the menu is in the
            // basic state.
            if (moActiveProcess.IsFormAllSelect == true &&
              ContAnaMenuTool.IsBasicState == true)
            {
                this.cmdFormAllSelect.Enabled = true;
            }
            else
            {
                this.cmdFormAllSelect.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 表示レイアウト設定メソッド
        /// 計算点入力モード以外でも使用出来る表示レイアウト関連を別途管理
        /// </summary>
        private void MenuDisplayLayoutSetting()
        {
            // When the manager is available for manual (script) operation, layout and both
            // arrangement commands are disabled. Otherwise layout follows the menu tool and
            // arrangement follows the active controller.
            if (moFrameContAna.ContAnaManager.IsAvailableManual == true)
            {
                //表示レイアウト制御
                cmdDisplayLayout.Enabled = false;
                this.cmdVerticalArrangement.Enabled = false;
                this.cmdHorizontalArrangement.Enabled = false;
            }
            else
            {
                //表示レイアウト制御
                cmdDisplayLayout.Enabled = ContAnaMenuTool.IsDisplayLayoutState;
                //高さ揃え
                this.cmdVerticalArrangement.Enabled = this.moFrameContAna.ActiveController.LayoutArrangementEnebled;
                //横揃え
                this.cmdHorizontalArrangement.Enabled = this.moFrameContAna.ActiveController.LayoutArrangementEnebled;
            }

            // Checked is refreshed only while enabled. On the OnDisplayLayoutSetting path nothing
            // clears it first, so a disabled command keeps its previous check.
            if (cmdDisplayLayout.Enabled == true)
            {
                cmdDisplayLayout.Checked = moFrameContAna.ActiveController.DisplayLayout;
            }
        }

        #endregion

        #endregion

        #region メニュー設定メソッド
        /// <summary>
        /// メニューコマンドをフレームメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemInputFrame_Click(object sender, ClickEventArgs e)
        {
            // A command whose UserData does not implement IMenuItemInputFrame is ignored without
            // error.
            IMenuItemInputFrame oMenuItem = ((C1Command)sender).UserData as IMenuItemInputFrame;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    // The frame's CancelCheck runs with the menu item before anything is logged or
                    // executed.
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    if (moActiveInputType != null)
                    {
                        // The old input type is unsubscribed before being replaced, so that it no
                        // longer triggers rebuilds and the panel is never subscribed twice.
                        moActiveInputType.MenuUpdateEvent -= this.OnMenuCommandSetting;
                    }
                    // Execute returns the new input type, and the next line subscribes to it, so
                    // the returned value must not be null.
                    moActiveInputType = oMenuItem.Execute(moFrameContAna);
                    moActiveInputType.MenuUpdateEvent += this.OnMenuCommandSetting;

                    // The controller sets the input commands first. The rebuild that follows then
                    // sees the new input type and the updated input-command state.
                    moFrameContAna.OperationStateController.CtlInputPanel_EnableInputCommand(this);

                    this.OnMenuCommandSetting(this, EventArgs.Empty);

                    // The display controller receives the input type only after the menu reflects
                    // it.
                    moFrameContAna.ActiveController.SetCalcPointInputProcess(moActiveInputType, true);
                }
                catch (TimsException ex)
                {
                    // Only TimsException is caught and shown as a message. Other exceptions
                    // propagate to whatever raised the click, including OnNextPointInput.
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドをメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItem_Click(object sender, ClickEventArgs e)
        {
            // Used by the repeat command. Execute takes no arguments; the panel learns the result
            // through ChangeRepeatEvent, which is subscribed in SetMenuUserData.
            IMenuItem oMenuItem = ((C1Command)sender).UserData as IMenuItem;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    oMenuItem.Execute();
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドをフレームメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemFrame_Click(object sender, ClickEventArgs e)
        {
            // Frame-level items: execute, layout, arrangement, cursor origin, direction, limitless
            // cursor, all-points and angle base point. Each receives only the frame.
            IMenuItemFrame oMenuItem = ((C1Command)sender).UserData as IMenuItemFrame;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    oMenuItem.Execute(moFrameContAna);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドをフレームプロセスメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemFrameProcess_Click(object sender, ClickEventArgs e)
        {
            // Used by detail, reentry, before-result and origin. The active process must be a
            // BaseContAnaProcess for the cast.
            IMenuItemFrameProcess oMenuItem = ((C1Command)sender).UserData as IMenuItemFrameProcess;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    oMenuItem.Execute(moFrameContAna, ((BaseContAnaProcess)moActiveProcess));
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドをフレーム入力プロセスメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemFrameProcessInput_Click(object sender, ClickEventArgs e)
        {
            // Used by undo. It receives the frame, the process and the current input type.
            IMenuItemFrameProcessInput oMenuItem = ((C1Command)sender).UserData as IMenuItemFrameProcessInput;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    oMenuItem.Execute(moFrameContAna, ((BaseContAnaProcess)moActiveProcess), moActiveInputType);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドを入力パネルメニューを実行するように設定
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemInput_Click(object sender, ClickEventArgs e)
        {
            // Used by the calculator. It receives the current input type, which is null until an
            // input-type command has run.
            IMenuItemInput oMenuItem = ((C1Command)sender).UserData as IMenuItemInput;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    moTimsLog.Info(oMenu.InfoLogId);

                    oMenuItem.Execute(moActiveInputType);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// メニューコマンドをフレーム入力プロセスメニューを実行するように設定（微小移動用）
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void OnMenuItemFrameProcessInputSlightMove_Click(object sender, ClickEventArgs e)
        {
            // Same call as OnMenuItemFrameProcessInput_Click but with no log line. It is called
            // from the timing buttons' DoAction handlers, with a command control as sender and a
            // null argument that is not read.
            IMenuItemFrameProcessInput oMenuItem = ((C1Command)sender).UserData as IMenuItemFrameProcessInput;
            if (oMenuItem != null)
            {
                try
                {
                    ContAnaMenuItemBase oMenu = (oMenuItem as ContAnaMenuItemBase);
                    moFrameContAna.CancelCheck(oMenu);

                    oMenuItem.Execute(moFrameContAna, ((BaseContAnaProcess)moActiveProcess), moActiveInputType);
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            }
        }

        /// <summary>
        /// 微小移動ボタン1の動作
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void btnTimingButton1_DoAction(object sender, EventArgs e)
        {
            // A negative form number means there is no point or form to move, so nothing happens.
            int nFormNumber = this.CalcPointFormNumber();
            if (nFormNumber < 0)
            {
                return;
            }

            // The display controller decides the direction from the cursor direction and the form.
            // Button 1 maps a forward answer to the forward item and any other answer to the back
            // item.
            DisplayController.E_SlightMove eSlightMove = moFrameContAna.ActiveController.SlightMove(ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal, nFormNumber);
            if (eSlightMove == DisplayController.E_SlightMove.SlightMoveFoward)
            {
                this.OnMenuItemFrameProcessInputSlightMove_Click(cctMoveForward, null);
            }
            else
            {
                this.OnMenuItemFrameProcessInputSlightMove_Click(cctMoveBack, null);
            }
        }

        /// <summary>
        /// 微小移動ボタン2の動作
        /// </summary>
        /// <param name="sender">元</param>
        /// <param name="e">引数</param>
        private void btnTimingButton2_DoAction(object sender, EventArgs e)
        {
            // Same guard as button 1.
            int nFormNumber = this.CalcPointFormNumber();
            if (nFormNumber < 0)
            {
                return;
            }

            // Mirrors button 1: a forward answer runs the back item and any other answer runs the
            // forward item. The same SlightMove result therefore moves in opposite directions for
            // the two buttons.
            DisplayController.E_SlightMove eSlightMove = moFrameContAna.ActiveController.SlightMove(ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal, nFormNumber);
            if (eSlightMove == DisplayController.E_SlightMove.SlightMoveFoward)
            {
                this.OnMenuItemFrameProcessInputSlightMove_Click(cctMoveBack, null);
            }
            else
            {
                this.OnMenuItemFrameProcessInputSlightMove_Click(cctMoveForward, null);
            }
        }

        /// <summary>
        /// メニューコマンドの設定
        /// </summary>
        private void SetMenu()
        {
            // Only delegates to SetMenuUserData.
            this.SetMenuUserData();
        }

        /// <summary>
        /// メニューにユーザーデータを割り当てる
        /// </summary>
        private void SetMenuUserData()
        {
            // Each command gets its own menu-item instance. The event subscriptions made here are
            // not removed by EventDelete, and last as long as these objects do.
            cmdCursorOriginPoint.UserData = new MenuItemCursorOriginPoint();
            cmdCursorOriginPointClear.UserData = new MenuItemCursorOriginPointClear();
            cmdAngleBasePoint.UserData = new MenuItemAngleBasePoint();
            cmdAngleFormPoint.UserData = new MenuItemInputAngleFormPoint();
            cmdAngleFormScope.UserData = new MenuItemInputAngleFormScope();
            cmdFormPoint.UserData = new MenuItemInputFormPoint();
            cmdFormScope.UserData = new MenuItemInputFormScope();
            cmdRectangleScope.UserData = new MenuItemInputRectangleScope();
            cmdArbitraryPoint.UserData = new MenuItemInputArbitraryPoint();
            cmdElementRecall.UserData = new MenuItemInputElementRecall();
            cmdFormAllSelect.UserData = new MenuItemInputFormAllSelect();
            cmdSegment.UserData = new MenuItemInputSegment();
            cmdElementScope.UserData = new MenuItemInputElementScope();
            cmdCalculator.UserData = new MenuItemCalculator();
            // Changing the direction triggers a full rebuild, which in turn updates the direction
            // icon and the timing-button images.
            cmdVerticalHorizontal.UserData = new MenuItemVerticalHorizontal();
            ((MenuItemVerticalHorizontal)cmdVerticalHorizontal.UserData).ChangeVerticalHorizontalEvent +=
              this.OnMenuCommandSetting;
            cmdStandardLimitless.UserData = new MenuItemStandardLimitless();
            ((MenuItemStandardLimitless)cmdStandardLimitless.UserData).ChangeStandardLimitlessEvent +=
              this.OnMenuCommandSetting;
            // Repeat has two subscribers, invoked in subscription order: first the full rebuild,
            // then OnChangeRepeatSetting.
            cmdRepeat.UserData = new MenuItemRepeat();
            ((MenuItemRepeat)cmdRepeat.UserData).ChangeRepeatEvent +=
              this.OnMenuCommandSetting;
            ((MenuItemRepeat)cmdRepeat.UserData).ChangeRepeatEvent +=
              this.OnChangeRepeatSetting;
            // These items on the command controls are run only through the timing buttons'
            // slight-move path.
            cctMoveForward.UserData = new MenuItemFrontMove();
            cctMoveBack.UserData = new MenuItemBackMove();
            cmdCalcPointReentry.UserData = new MenuItemCalcPointReentry();
            cmdBeforeCalcResult.UserData = new MenuItemBeforeCalcResult();
            cmdOrigin.UserData = new MenuItemOrigin();
            cmdUndo.UserData = new MenuItemUndo();
            ((MenuItemUndo)cmdUndo.UserData).ChangeUndoEvent +=
              this.OnMenuCommandSetting;
            // MenuItemExecute is also what OnExecuteProcess reaches through PerformClick.
            cmdExecute.UserData = new MenuItemExecute();

            cmdDisplayLayout.UserData = new MenuItemDisplayLayout();
            ((MenuItemDisplayLayout)cmdDisplayLayout.UserData).ChangeDisplayLayoutEvent +=
              this.OnMenuCommandSetting;
            cmdVerticalArrangement.UserData = new MenuItemVerticalArrangement();
            cmdHorizontalArrangement.UserData = new MenuItemHorizontalArrangement();

            cmdDetail.UserData = new MenuItemDetail();
            ((MenuItemDetail)cmdDetail.UserData).ChangeDetailEvent +=
              this.OnMenuCommandSetting;

            // These items run when the state controller chooses their types in OnNextPointInput,
            // since these commands have no toolbar links.
            cmdInputNone.UserData = new MenuItemInputNone();
            cmdInputParameter.UserData = new MenuItemInputParameter();

            //Add CR2010-001 2010.8.5 Start
            //マウス平行移動処理点入力
            cmdInputMouseParallelMove.UserData = new MenuItemInputMouseParallelMove();
            //マウス回転移動処理点入力
            cmdInputMouseRotationMove.UserData = new MenuItemInputMouseRotationMove();
            //Add CR2010-001 2010.8.5 End
        }

        /// <summary>
        /// リピートの状態是非による
        /// </summary>
        private void OnChangeRepeatSetting(object sender, EventArgs e)
        {
            // Acts only when repeat has just been turned on; turning it off does nothing here.
            if (ContAnaSystemCond.GetInstance.OperationCond.Repeat == true)
            {
                moFrameContAna.ContAnaManager.RepeatSetting();
            }
        }

        /// <summary>
        /// ビジュアルスタイルを設定する
        /// </summary>
        /// <param name="eStyle">ビジュアルスタイル</param>
        public void SetVisualStyle(VisualStyle eStyle)
        {
            // Lists all nine toolbars from the designer layout, so a toolbar added there must also
            // be added here to follow the style.
            this.ctbCalcPointInputLeft.VisualStyle = eStyle;
            this.ctbAssistLeft.VisualStyle = eStyle;
            this.ctbExecuteLeft.VisualStyle = eStyle;
            this.ctbSituationDependenceLeft.VisualStyle = eStyle;

            this.ctbCalcPointInputRight.VisualStyle = eStyle;
            this.ctbAssistRigth.VisualStyle = eStyle;
            this.ctbExecuteRight.VisualStyle = eStyle;
            this.ctbSituationDependenceRight.VisualStyle = eStyle;

            // The execute toolbar is the only one spanning both columns.
            this.ctbExecute.VisualStyle = eStyle;
        }

        /// <summary>
        /// 計算点の形状番号を求める
        /// </summary>
        /// <returns>形状番号（求められない場合は-1）</returns>
        private int CalcPointFormNumber()
        {
            int nFormNumber;
            // Uses the selected form while the input type is moving, otherwise the form of the
            // last buffered point, otherwise -1. For example, with no moving and no buffered point
            // the result is -1, and both timing-button handlers return early.
            if (this.moActiveInputType.IsMove == true)
            {
                //選択中の形状番号
                nFormNumber = moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber;
            }
            else
                if (((BaseContAnaProcess)moActiveProcess).CalcPointBuffer.LastInputTypeResult != null)
            {
                // The active process must be a BaseContAnaProcess for this buffer read.
                nFormNumber = ((BaseContAnaProcess)moActiveProcess).CalcPointBuffer.LastInputTypeResult.FormNumber;
            }
            else
            {
                nFormNumber = -1;
            }

            return nFormNumber;
        }

        /// <summary>
        /// 入力タイプに対応したメニューコマンドを取得する
        /// </summary>
        /// <param name="eInputType">入力タイプ</param>
        /// <returns>メニューコマンド</returns>
        internal C1Command InputTypeMenuCommand(E_InputType eInputType)
        {
            // Throws KeyNotFoundException for any of the input types not added in the constructor.
            return moInputCommandList[eInputType];
        }

        /// <summary>
        /// 右クリックメニューに対応したメニューコマンドを取得する
        /// </summary>
        /// <param name="eInputMenu">右クリックメニュー</param>
        /// <returns>メニューコマンド</returns>
        internal C1Command InputMenuCommand(E_InputMenu eInputMenu)
        {
            // Throws KeyNotFoundException for a menu identifier outside the seventeen that the
            // constructor adds.
            return moInputMenuCommandList[eInputMenu];
        }
        #endregion
    }
}
