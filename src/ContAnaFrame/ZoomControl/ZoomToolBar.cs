/*
 * Implements a zoom toolbar control that keeps one shared ZoomSettings object and edits it from
 * toolbar commands and three zoom combo boxes. One set shows a single uniform zoom, the other
 * separate vertical and horizontal zoom, and the proportional toggle decides which set is visible.
 * Every button or combo change writes into moZoomSettings and then raises ValueChanged, so
 * listeners read the new values from the same object. The auto-zoom button only raises
 * AutoZoomRequired, and the two mouse-tracking buttons switch a mutually exclusive mode reported
 * through TrackZoomModeChanged. moZoomSettings must be supplied through ModeZoomSettings before
 * Value, ProportionalEnabled or any zoom command is used, because the constructor does not create
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.Properties;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
     /// <summary>
     /// マルチ言語ツールバー
     /// </summary>
    public partial class ZoomToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        #region - フィールド変数 -

        /// <summary>
        /// tims操作ログクラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>表示倍率の設定値の配列</summary>
        private static double[] SelectableValues = new double[] { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000, 100000, 200000, 500000, 1000000, 2000000, 5000000, 10000000 };

        /// <summary>表示倍率を保持するクラス</summary>
        private ZoomSettings moZoomSettings;

        /// <summary>マウスによる拡大縮小モードを保持する</summary>
        private E_ZoomTrackMode meZoomTrackMode;

        /// <summary>拡大率が縦横同倍率かどうか</summary>
        private bool mtProportionalEnabled;

        /// <summary>マウス拡大・マウス縮小ボタンを表示するかどうか</summary>
        private bool mtShowTrackZoom;

        /// <summary>
        /// Toolbar frame taken from the FrameContAna passed to InitSettings; it stays null until
        /// InitSettings runs.
        /// </summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        /// <summary>前回コンボボックスに設定した表示倍率</summary>
        private ZoomSettings moZoomSettingBack;

        #endregion

        #region - プロパティ -

        /// <summary>
        /// 表示倍率値
        /// </summary>
        public ZoomSettings ModeZoomSettings
        {
            // Returns the live instance, so a caller that changes it changes this toolbar's state
            // without any event or combo refresh.
            get
            {
                return moZoomSettings;
            }
            // Only swaps the reference; it does not update the combos or the proportional layout,
            // so Value must be set afterwards for the display to follow.
            set
            {
                moZoomSettings = value;
            }
        }

        /// <summary>表示倍率</summary>
        /// <value>表示倍率の値</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZoomSettings Value
        {
            // Returns a clone, so callers can change the result without touching the toolbar's
            // state.
            get
            {
                return moZoomSettings.Clone();
            }
            set
            {
                // Copies into the existing object instead of replacing it, so a caller holding the
                // reference from ModeZoomSettings keeps seeing the current values.
                moZoomSettings.Copy( value );
                // An incoming proportional flag survives only while proportional mode is enabled:
                // true &= false gives false, and nothing can turn it on here.
                moZoomSettings.IsProportional &= mtProportionalEnabled;
                UpdateProportionalState();
                // Runs last so the combos are rebuilt from the already adjusted settings.
                SetComboItems();
            }
        }

        /// <summary>マウス拡大・マウス縮小ボタンを表示するかどうかを設定する</summary>
        public bool ShowTrackZoomButtons
        {
            set
            {
                mtShowTrackZoom = value;
                // Turning the buttons off also leaves track mode, so no mouse-zoom mode can stay
                // active while its buttons are disabled.
                if ( !mtShowTrackZoom )
                {
                    // The change event is raised only when the mode really changes, not on every
                    // false assignment.
                    if ( meZoomTrackMode != E_ZoomTrackMode.None )
                    {
                        meZoomTrackMode = E_ZoomTrackMode.None;
                        OnTrackZoomModeChanged();
                    }
                    cmdTrackZoomOut.Enabled = false;
                    cmdTrackZoomIn.Enabled = false;
                }
                else
                {
                    cmdTrackZoomOut.Enabled = true;
                    cmdTrackZoomIn.Enabled = true;
                }
            }
            get
            {
                return mtShowTrackZoom;
            }
        }

        /// <summary>縦横同倍率となるボタンを使用可能かどうかを設定する</summary>
        [Browsable(false)]
        public bool ProportionalEnabled
        {
            get
            {
                return mtProportionalEnabled;
            }
            set
            {
                // Disabling proportional mode also clears the current proportional flag, which
                // switches the toolbar back to the separate vertical and horizontal controls.
                mtProportionalEnabled = value;
                moZoomSettings.IsProportional &= mtProportionalEnabled;
                // Hides the toggle command itself, so the user cannot turn proportional mode back
                // on while it is disabled.
                this.cmdProportional.Visible = mtProportionalEnabled; // 使用可能状態を反映する
                UpdateProportionalState();
            }
        }

        /// <summary>マウスで拡大・縮小しようとしているかどうかを返す</summary>
        /// <value>マウスで拡大・縮小する状態ならE_ZoomTrackMode.ZoomIn or E_ZoomTrackMode.ZoomOut、そうでないならE_ZoomTrackMode.None</value>
        public E_ZoomTrackMode TrackZoomMode
        {
            get
            {
                return meZoomTrackMode;
            }
        }

        /// <summary>
        /// ヘッダーフレーム画面への参照
        /// </summary>
        public FrameContAnaToolBar FrameContAnaToolBar
        {
            get
            {
                return moFrameContAnaToolBar;
            }
        }
        #endregion

        #region - コンストラクタ -
        public ZoomToolBar()
        {
            // The designer components must exist before ShowTrackZoomButtons runs, because that
            // setter disables the two track commands.
            InitializeComponent();
            // The toolbar starts with both mouse-zoom commands disabled until a caller enables
            // them.
            ShowTrackZoomButtons = false;
            meZoomTrackMode = E_ZoomTrackMode.None;
        }
        #endregion

        /// <summary>
        /// 初期化設定
        /// </summary>
        /// <param name="oFrameContAna">画面フレーム</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            // Keeps only the frame's toolbar, not the frame itself.
            this.moFrameContAnaToolBar = oFrameContAna.FrameContAnaToolBar;

            // Tooltips are loaded here rather than in the constructor, so they exist only after
            // InitSettings or a direct LoadResource call.
            LoadResource();
        }


        #region - プロパティ -
        /// <summary>
        /// 操作されたツールバーを返す。
        /// </summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get
            {
                return ctbZoom;
            }
        }
        #endregion

        #region - Load -

        /// <summary>
        /// リソースファイルから言語文字情報を格納する
        /// </summary>
        /// <remarks>言語文字情報が入っているツールチップスのリストを走査し、対応する言語文字情報を格納する</remarks>
        public void LoadResource()
        {
            string key;

            // Walks every command in the holder, including the combo wrappers, whose UserData also
            // holds a resource key.
            foreach (C1.Win.C1Command.C1Command oCommand in chdZoom.Commands)
            {
                // The as cast gives null for UserData that is not a string, and the next check
                // skips such commands along with empty keys.
                key = oCommand.UserData as string;

                if (!string.IsNullOrEmpty(key))
                {
                    oCommand.ToolTipText = ResManager.GetString(key);
                }
            }
        }

        #endregion

        /// <summary>
        /// ズームCombobox入力拡大値取得
        /// </summary>
        public double ZoomInValue()
        {
            // The next step is worked out by the combo box from the current uniform zoom, and this
            // method only passes the value through.
            return cmbZoomValue.ZoomInValue(moZoomSettings.Zoom);
        }

        /// <summary>
        /// ズームCombobox入力縮小値取得
        /// </summary>
        public double ZoomOutValue()
        {
            return cmbZoomValue.ZoomOutValue(moZoomSettings.Zoom);
        }
        /// <summary>
        /// 横方向ズームCombobox入力拡大値取得
        /// </summary>
        public double HZoomInValue()
        {
            // Uses HZoom as the base, so the result does not depend on the uniform or vertical
            // value.
            return cmbHZoomValue.ZoomInValue(moZoomSettings.HZoom);
        }

        /// <summary>
        /// 横方向ズームCombobox入力縮小値取得
        /// </summary>
        public double HZoomOutValue()
        {
            return cmbHZoomValue.ZoomOutValue(moZoomSettings.HZoom);
        }
        /// <summary>
        /// 縦方向ズームCombobox入力拡大値取得
        /// </summary>
        public double VZoomInValue()
        {
            // Uses VZoom as the base. The vertical click handlers also copy the result into Zoom.
            return cmbVZoomValue.ZoomInValue(moZoomSettings.VZoom);
        }

        /// <summary>
        /// 縦方向ズームCombobox入力縮小値取得
        /// </summary>
        public double VZoomOutValue()
        {
            return cmbVZoomValue.ZoomOutValue(moZoomSettings.VZoom);
        }

        /// <summary>
        /// 指定値以下で最大の表示倍率設定値を返す
        /// </summary>
        /// <param name="dValue">基準値</param>
        /// <returns>表示倍率設定値（最小設定値未満なら基準値）</returns>
        public static double AutoZoomValue(double dValue)
        {
            // Starts with the input itself, so an input below the smallest entry (for example 0.5)
            // is returned unchanged.
            double dReturnValue = dValue;

            // Depends on SelectableValues being in ascending order. Example: 350 passes 1 through
            // 200, then 500 is larger, so 200 is returned.
            for (int i = 0; i < SelectableValues.Length; i++)
            {
                // Uses a strict greater-than, so an exact match such as 100 is kept and returned.
                if (SelectableValues[i] > dValue)
                {
                    return dReturnValue;
                }
                dReturnValue = SelectableValues[i];
            }

            // Reached only when every entry is less than or equal to the input, so anything from
            // 10000000 upward returns 10000000.
            return dReturnValue;
        }

        /// <summary>
        /// トラックズームモードのクリア
        /// </summary>
        public void ClearTrackZoomInOut()
        {
            // Clears the mode and both check marks together so that state and buttons agree before
            // listeners are notified.
            meZoomTrackMode = E_ZoomTrackMode.None;
            this.cmdTrackZoomIn.Checked = false;
            this.cmdTrackZoomOut.Checked = false;
            OnTrackZoomModeChanged();
            SetTrackZoomInIcon();
            SetTrackZoomOutIcon();
        }

        #region - イベント -
        /// <summary>表示倍率設定値を変更した時に起こるイベント</summary>
        public event EventHandler ValueChanged;

        /// <summary>表示倍率設定値を自動調整した時に起こるイベント</summary>
        public event EventHandler AutoZoomRequired;

        /// <summary>拡大・縮小しようとしている方向を変えた時に起こるイベント</summary>
        public event EventHandler TrackZoomModeChanged;

        /// <summary>
        /// ValueChangedイベントを発生させる
        /// </summary>
        private void OnValueChanged()
        {
            // The three raisers pass null as EventArgs, so handlers must not use the second
            // argument.
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        /// <summary>
        /// AutoZoomRequiredイベントを発生させる
        /// </summary>
        private void OnAutoZoom()
        {
            if (AutoZoomRequired != null)
            {
                AutoZoomRequired(this, null);
            }
        }

        /// <summary>
        /// TrackZoomModeChangedイベントを発生させる。
        /// </summary>
        /// <remarks>TrackZoomModeの値を変化させた直後に開発者が呼び出す</remarks>
        public void OnTrackZoomModeChanged()
        {
            // Icons are refreshed after the listeners run, from the current Checked state of each
            // command.
            if (TrackZoomModeChanged != null)
            {
                TrackZoomModeChanged(this, null);
            }
            SetTrackZoomInIcon();
            SetTrackZoomOutIcon();
        }
        #endregion

        /// <summary>設定されているリストと値に応じてコンボボックスの項目を設定する</summary>
        private void SetComboItems()
        {
            bool tChanged = false;

            // The first call has no earlier snapshot, so the combos are always filled once.
            if (moZoomSettingBack == null)
            {
                moZoomSettingBack = new ZoomSettings();
                tChanged = true;
            }
            // Skips rebuilding the combo lists when the settings equal the last snapshot, so
            // repeated assignments of the same value do not reset the lists.
            if (!moZoomSettingBack.Equal(moZoomSettings))
            {
                tChanged = true;
            }

            if (tChanged)
            {
                // Each combo gets its own copy of the value table, so changes one combo makes to
                // its list cannot reach the others or the static array.
                this.cmbHZoomValue.InitData(moZoomSettings.CheckHZoom, new List<double>(SelectableValues));
                this.cmbVZoomValue.InitData(moZoomSettings.CheckVZoom, new List<double>(SelectableValues));
                this.cmbZoomValue.InitData(moZoomSettings.CheckZoom, new List<double>(SelectableValues));
                // Saves a copy and not the reference, so later edits to moZoomSettings are still
                // seen as differences.
                moZoomSettingBack.Copy(moZoomSettings);
            }
        }

        /// <summary>現在の拡大率の値に応じて、プロポーショナルボタンの状態を更新する</summary>
        private void UpdateProportionalState()
        {
            // The uniform controls and the vertical/horizontal controls are always shown in
            // opposite states: proportional shows only the uniform set, and otherwise only the
            // separate pair.
            cmdProportional.Checked = moZoomSettings.IsProportional;
            this.cctHZoomValue.Visible = !moZoomSettings.IsProportional;
            this.cmbHZoomValue.Visible = !moZoomSettings.IsProportional;
            this.cmdHZoomIn.Visible = !moZoomSettings.IsProportional;
            this.cmdHZoomOut.Visible = !moZoomSettings.IsProportional;
            this.cctVZoomValue.Visible = !moZoomSettings.IsProportional;
            this.cmbVZoomValue.Visible = !moZoomSettings.IsProportional;
            this.cmdVZoomIn.Visible = !moZoomSettings.IsProportional;
            this.cmdVZoomOut.Visible = !moZoomSettings.IsProportional;
            this.cctZoomValue.Visible = moZoomSettings.IsProportional;
            this.cmdZoomIn.Visible = moZoomSettings.IsProportional;
            this.cmdZoomOut.Visible = moZoomSettings.IsProportional;
            this.cmbZoomValue.Visible = moZoomSettings.IsProportional;
            
            // Runs after Checked is set, because the icon choice reads that flag.
            SetProportionalIcon();
        }

        /// <summary>現在のトラック拡大に応じて、トラック拡大時のアイコンを設定する</summary>
        private void SetTrackZoomInIcon()
        {
            // Chooses the highlighted icon while the command is checked and the plain one
            // otherwise.
            if (cmdTrackZoomIn.Checked)
            {
                cmdTrackZoomIn.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.MouseZoomIn_Selected;
            }
            else
            {
                cmdTrackZoomIn.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.MouseZoomIn;
            }
        }

        /// <summary>現在のトラック拡大に応じて、トラック縮小時のアイコンを設定する</summary>
        private void SetTrackZoomOutIcon()
        {
            if (cmdTrackZoomOut.Checked)
            {
                cmdTrackZoomOut.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.MouseZoomOut_Selected;
            }
            else
            {
                cmdTrackZoomOut.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.MouseZoomOut;
            }
        }

        /// <summary>現在の拡大に応じてプロポーショナルモードのアイコンを設定する</summary>
        private void SetProportionalIcon()
        {
            // Reads the Checked flag that UpdateProportionalState has just set.
            if (cmdProportional.Checked)
            {
                cmdProportional.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Proportional_Selected;
            }
            else
            {
                cmdProportional.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Proportional;
            }
        }

        #region - その他 -

        #region - ImagingZoom.ZoomCrtl変更イベント -

        /// <summary>
        /// ズームVCombobox変更でイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVZoomValue_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106005");
            // Runs on every SelectedIndexChanged, the event wired in the designer, and raises
            // ValueChanged without writing anything into moZoomSettings itself.
            OnValueChanged();
        }

        /// <summary>
        /// ズームHCombobox変更でイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbHZoomValue_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106008");
            // Same as the vertical combo: it only notifies, and does not copy HZoom into any other
            // field.
            OnValueChanged();
        }

        #endregion

        #region - クリックイベント -

        /// <summary>
        /// マウスドラッグ拡大ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdTrackZoomIn_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106001");

            // A second click on the active mode turns it off. Any other state switches to zoom-in
            // and clears the zoom-out check, so at most one track command is checked.
            if ( meZoomTrackMode == E_ZoomTrackMode.ZoomIn )
            {
                meZoomTrackMode = E_ZoomTrackMode.None;
                cmdTrackZoomIn.Checked = false;
            }
            else
            {
                meZoomTrackMode = E_ZoomTrackMode.ZoomIn;
                cmdTrackZoomIn.Checked = true;
                cmdTrackZoomOut.Checked = false;
            }
            
            OnTrackZoomModeChanged();
        }

        /// <summary>
        /// マウスドラッグ縮小ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdTrackZoomOut_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106000");

            // Mirrors the zoom-in handler: toggles zoom-out off when it is active, and otherwise
            // selects it and clears zoom-in.
            if ( meZoomTrackMode == E_ZoomTrackMode.ZoomOut )
            {
                meZoomTrackMode = E_ZoomTrackMode.None;
                cmdTrackZoomOut.Checked = false;
            }
            else
            {
                meZoomTrackMode = E_ZoomTrackMode.ZoomOut;
                cmdTrackZoomOut.Checked = true;
                cmdTrackZoomIn.Checked = false;
            }
            
            OnTrackZoomModeChanged();
        }

        /// <summary>
        /// 等倍ズームボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdProportional_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106002");

            // Both axes take the uniform value before the toggle, so the axis controls or the
            // uniform control start from the same zoom in either direction.
            moZoomSettings.HZoom = moZoomSettings.Zoom;
            moZoomSettings.VZoom = moZoomSettings.Zoom;
            // The flag is toggled without checking mtProportionalEnabled. The command is hidden
            // when proportional mode is disabled.
            moZoomSettings.IsProportional = !moZoomSettings.IsProportional;
            
            // The layout is updated before ValueChanged so listeners see the controls that match
            // the new mode.
            UpdateProportionalState();
            OnValueChanged();
        }

        /// <summary>
        /// 縦方向のズームインボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdVZoomIn_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106006");

            // The new vertical value is also written to Zoom, so the uniform value tracks the last
            // vertical change. Horizontal changes do not do this.
            double dValue = VZoomInValue();
            moZoomSettings.VZoom = dValue;
            moZoomSettings.Zoom = dValue;

            OnValueChanged();
        }

        /// <summary>
        /// 縦方向のズームアウトボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdVZoomOut_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106004");

            // As with zoom-in, Zoom follows the vertical value while HZoom is left alone.
            double dValue = VZoomOutValue();
            moZoomSettings.VZoom = dValue;
            moZoomSettings.Zoom = dValue;

            OnValueChanged();
        }

        /// <summary>
        /// 横方向のズームアウトボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHZoomOut_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106007");

            // Only HZoom changes here, and Zoom and VZoom keep their values.
            double dValue = HZoomOutValue();
            moZoomSettings.HZoom = dValue;

            OnValueChanged();
        }

        /// <summary>
        /// 横方向のズームインボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHZoomIn_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106009");

            // Like zoom-out, this writes only HZoom.
            double dValue = HZoomInValue();
            moZoomSettings.HZoom = dValue;

            OnValueChanged();
        }

        /// <summary>
        /// ズーム自動調節ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAutoZoom_Click(System.Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106003");

            // Changes no settings; the listener must work out the new zoom and set it through
            // Value.
            OnAutoZoom();
        }

        /// <summary>
        /// マルチ言語化対応
        /// </summary>
        public void ApplyChanges()
        {
            // Refreshes the combo texts after a language change; the selected values and lists
            // stay the same.
            cmbVZoomValue.UpdateData();
            cmbHZoomValue.UpdateData();
            cmbZoomValue.UpdateData();
        }

        #endregion

        #region - SmartToolBarEquip.Zoom変更イベント -

        /// <summary>
        /// Uniform zoom-out: one value computed from Zoom is written to all three fields, so the
        /// axes stay equal.
        /// </summary>
        private void cmdZoomOut_Click(object sender, ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106010");

            // The step is computed before any field changes, from the current uniform Zoom.
            double dValue = this.ZoomOutValue();
            moZoomSettings.HZoom = dValue;
            moZoomSettings.VZoom = dValue;
            moZoomSettings.Zoom = dValue;            

            OnValueChanged();
        }

        /// <summary>
        /// Uniform zoom-in, matching zoom-out: all three fields get the same value.
        /// </summary>
        private void cmdZoomIn_Click(object sender, ClickEventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106012");

            double dValue = this.ZoomInValue();
            moZoomSettings.HZoom = dValue;
            moZoomSettings.VZoom = dValue;
            moZoomSettings.Zoom = dValue;            

            OnValueChanged();
        }

        /// <summary>
        /// 表示倍率変更でイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbZoomValue_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // 操作ログ
            moTimsLog.Info("I0106011");
            // Reads Zoom, not the combo's selection, so Zoom must already hold the chosen value
            // when this runs. Both axes are then aligned to it.
            moZoomSettings.HZoom = moZoomSettings.Zoom;
            moZoomSettings.VZoom = moZoomSettings.Zoom;

            OnValueChanged();
        }
        #endregion

        #region - 上下ツールバー連動 -
        /// <summary>
        /// コマンド選択時
        /// </summary>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            // Every command in the designer has Select wired here, and each is a C1Command, so the
            // cast holds for all of them.
            this.CommandSelect((C1Command)sender);
        }
        #endregion
        #endregion
    }

}
