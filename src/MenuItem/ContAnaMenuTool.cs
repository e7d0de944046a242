/*
 * Static helpers shared by the menus. They fill command texts from localized resources, raise
 * process-wide static events for layout and enable-state changes, and hold one set of enable-state
 * objects. Setter-only properties push a mode flag into a chosen subset of those state objects,
 * and four of the six then raise ChangeEnableStateEvent so listeners can recompute which menus are
 * enabled. The Is... getters read each state object's IsStateEnable at the time of the call.
 * Because the state objects are static, a flag set from any caller affects every menu that reads
 * these getters.
 */
using System;
using System.Text;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// メニュー関連の共通メソッド
    /// </summary>
    static class ContAnaMenuTool
    {
        #region メニュー関連
        /// <summary>
        /// リソース文字列を、メニューコマンドにセットします。
        /// </summary>
        /// <param name="holder">コマンドホルダー </param>
        internal static void SetMenuResString(C1CommandHolder holder)
        {
            // Applies the per-command rules below to every command in the holder.
            foreach (C1Command command in holder.Commands)
            {
                SetCommandResString(command);
            }
        }

        /// <summary>
        /// リソース文字列を、メニューコマンドにセットします。
        /// </summary>
        /// <param name="oCommand">コマンド </param>
        internal static void SetCommandResString(C1Command oCommand)
        {
            // Commands whose UserData is not a ContAnaMenuItemBase are skipped and keep their
            // current text.
            ContAnaMenuItemBase oMenuItemBase = oCommand.UserData as ContAnaMenuItemBase;
            if (oMenuItemBase != null)
            {
                // An empty resource key also leaves the command's text untouched.
                if (oMenuItemBase.ResKey.Length > 0)
                {
                    oCommand.Text = ResManager.GetString(oMenuItemBase.ResKey);
                    // The tooltip is copied before the suffixes are appended, so it shows only the
                    // bare title. For example, title "Delete", hot key "D" and a dialog flag give
                    // the text "Delete(&D)..." with the tooltip "Delete".
                    oCommand.ToolTipText = oCommand.Text;

                    if (!string.IsNullOrEmpty(oMenuItemBase.HotKey))
                    {
                        // The ampersand marks the following letter as the menu mnemonic.
                        oCommand.Text += "(&" + oMenuItemBase.HotKey + ")";
                    }

                    if (oMenuItemBase.IsShowDialog)
                    {
                        oCommand.Text += "...";
                    }
                }
            }
        }
        #endregion

        #region 表示モード処理
        /// <summary>
        /// 表示モードの切り替えイベント。
        /// </summary>
        internal static event EventHandler<EventArgs> ChangeDisplayLayoutSetting;

        public static void OnChangeDisplayLayoutSetting()
        {
            if (ChangeDisplayLayoutSetting != null)
            {
                // The sender is null because the event belongs to a static class.
                ChangeDisplayLayoutSetting(null, EventArgs.Empty);
            }
        }
        #endregion

        #region メニュー有効処理
        /// <summary>
        /// 有効処理の更新通知。
        /// </summary>
        internal static event EventHandler<EventArgs> ChangeEnableStateEvent;
        /// <summary>
        /// Private, so only the setters in this class decide when listeners are told to recompute
        /// enabled states.
        /// </summary>
        private static void OnChangeEnableStateEvent()
        {
            if (ChangeEnableStateEvent != null)
            {
                ChangeEnableStateEvent(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 演算プロセス入力状態変更イベント。
        /// </summary>
        internal static event EventHandler<EventArgs> InputCalcPointStateEvent;

        /// <summary>
        /// Raised from outside this class and also from SetFormScopeLastMode.
        /// </summary>
        internal static void OnInputCalcPointStateEvent()
        {
            if (InputCalcPointStateEvent != null)
            {
                InputCalcPointStateEvent(null, EventArgs.Empty);
            }
        }
        #endregion

        #region メニュー有効チェック用
        /// <summary>
        /// 描画画面選択メニュー有効状態取得。
        /// </summary>
        internal static bool IsSelectFormEnabled
        {
            get
            {
                // Computed on every read from the flags that the setters below have stored, not
                // cached here.
                return moSelectFormState.IsStateEnable();
            }
        }

        /// <summary>
        /// 描画画面操作全般メニュー有効状態取得。
        /// </summary>
        internal static bool IsBasicState
        {
            get
            {
                return moBasicState.IsStateEnable();
            }
        }

        /// <summary>
        /// 演算プロセス再入力メニュー有効状態取得。
        /// </summary>
        internal static bool IsCalcPointReentryState
        {
            get
            {
                return moCalcPointReentryState.IsStateEnable();
            }
        }

        /// <summary>
        /// 元に戻すメニュー有効状態取得。
        /// </summary>
        internal static bool IsUndoState
        {
            get
            {
                return moUndoState.IsStateEnable();
            }
        }

        /// <summary>
        /// やり直しメニュー有効状態取得。
        /// </summary>
        internal static bool IsRepeatState
        {
            get
            {
                return moRepeatState.IsStateEnable();
            }
        }

        /// <summary>
        /// 表示モードメニュー有効状態取得。
        /// </summary>
        internal static bool IsDisplayLayoutState
        {
            get
            {
                return moDisplayLayoutState.IsStateEnable();
            }
        }

        /// <summary>
        /// ElementDisplayChange メニュー有効状態取得。
        /// </summary>
        internal static bool IsElementDisplayChangeState
        {
            get
            {
                return moElementDisplayChangeState.IsStateEnable();
            }
        }

        /// <summary>
        /// ParameterListPanel メニュー有効状態取得。
        /// </summary>
        internal static bool IsCondPanelState
        {
            get
            {
                return moCondPanelState.IsStateEnable();
            }
        }

        /// <summary>
        /// CalcResultPanel メニュー有効状態取得。
        /// </summary>
        internal static bool IsCalcResultState
        {
            get
            {
                return moCalcResultState.IsStateEnable();
            }
        }

        #endregion

        #region BaseState
        /// <summary>
        /// 描画画面選択メニュー有効状態への設定。
        /// </summary>
        internal static bool SetProcessFormFixed
        {
            set
            {
                // Only the form-selection state receives this flag, and no event is raised, so
                // listeners see it only on the next event from another setter.
                moSelectFormState.ProcessFormFixed = value;
            }
        }

        /// <summary>
        /// 描画画面の有無。
        /// </summary>
        internal static bool SetFormExist
        {
            set
            {
                // Every state object except moCalcResultState receives the form-exists flag.
                moSelectFormState.FormExist = value;
                moBasicState.FormExist = value;
                moCalcPointReentryState.FormExist = value;
                moUndoState.FormExist = value;
                moRepeatState.FormExist = value;
                moDisplayLayoutState.FormExist = value;
                moElementDisplayChangeState.FormExist = value;
                moCondPanelState.FormExist = value;

                OnChangeEnableStateEvent();
            }
        }

        /// <summary>
        /// 画面上のプロセス複数選択モード。
        /// </summary>
        internal static bool SetCandidateSelectMode
        {
            set
            {
                // All nine state objects receive the candidate-selection flag before listeners are
                // notified.
                moSelectFormState.CandidateSelect = value;
                moBasicState.CandidateSelect = value;
                moCalcPointReentryState.CandidateSelect = value;
                moUndoState.CandidateSelect = value;
                moRepeatState.CandidateSelect = value;
                moDisplayLayoutState.CandidateSelect = value;
                moElementDisplayChangeState.CandidateSelect = value;
                moCondPanelState.CandidateSelect = value;
                moCalcResultState.CandidateSelect = value;
                OnChangeEnableStateEvent();
            }
        }

        /// <summary>
        /// フォームの最終コンテキストを保持しているか否か。
        /// 同時に演算プロセス入力状態変更イベント発行。
        /// </summary>
        internal static bool SetFormScopeLastMode
        {
            set
            {
                // Six state objects receive this flag; the basic, re-entry and repeat states do
                // not.
                moCalcResultState.FormScopeLastMode = value;
                moSelectFormState.FormScopeLastMode = value;
                moUndoState.FormScopeLastMode = value;
                moCondPanelState.FormScopeLastMode = value;
                moElementDisplayChangeState.FormScopeLastMode = value;
                moDisplayLayoutState.FormScopeLastMode = value;
                OnChangeEnableStateEvent();
                // Raises the enable-state event first, then the input-state event.
                OnInputCalcPointStateEvent();
            }
        }

        /// <summary>
        /// 演算入力モード
        /// </summary>
        internal static bool SetCalcProcessMode
        {
            set
            {
                // Only five state objects take part in calculation input mode.
                moCalcPointReentryState.ProcessCalcInput = value;
                moCondPanelState.ProcessCalcInput = value;
                moDisplayLayoutState.ProcessCalcInput = value;
                moElementDisplayChangeState.ProcessCalcInput = value;
                moCalcResultState.ProcessCalcInput = value;
                OnChangeEnableStateEvent();
            }
        }

        /// <summary>
        /// 描画画面:コンポジション選択中、
        /// </summary>
        internal static bool SetFormCompositoinSelectMode
        {
            set
            {
                // Updates four state objects without raising any event, so enabled states are
                // recomputed only when another setter or caller raises one.
                moCondPanelState.FormCompositionSelectPattern = value;
                moCalcResultState.FormCompositionSelectPattern = value;
                moDisplayLayoutState.FormCompositionSelectPattern = value;
                moElementDisplayChangeState.FormCompositionSelectPattern = value;
            }
        }
        #endregion

        #region EnableState変数
        /// <summary>
        /// Created once by the static initializer, before the class is first used, and shared by
        /// every getter and setter above for the life of the process.
        /// </summary>
        private static SelectFormState moSelectFormState = new SelectFormState();
        private static BasicState moBasicState = new BasicState();
        private static CalcPointReentryState moCalcPointReentryState = new CalcPointReentryState();
        private static UndoState moUndoState = new UndoState();
        private static RepeatState moRepeatState = new RepeatState();
        private static DisplayLayoutState moDisplayLayoutState = new DisplayLayoutState();
        private static ElementDisplayChangeState moElementDisplayChangeState = new ElementDisplayChangeState();
        private static CondPanelState moCondPanelState = new CondPanelState();
        private static CalcResultState moCalcResultState = new CalcResultState();
        #endregion
    }
}
