/*
 * Implements a one-button toolbar that toggles a hand mode on and off and tells listeners through
 * HandModeChanged. The C1 command, its link, toolbar and dock come from the designer part;
 * InitSettings must run after construction to store the owning frame, cache its toolbar, load
 * tooltips and set the first icon. A click on the button flips HandMode between None and Hand,
 * keeps the button's Checked state and icon in step, and raises the event through the HandMode
 * setter. ShowHandButtons enables or disables the button, and turning it off forces the mode back
 * to None.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool
{
    /// <summary>
    /// ハンド操作のツールバー
    /// </summary>
    public partial class HandToolBar :SmartToolBarControl ,IDisplayControllerToolBar ,Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.IMLangComponent
    {
        #region メンバーフィールド

        /// <summary>
        /// One logger is shared by all instances and is keyed by this class's type through
        /// reflection.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private FrameContAna moFrameContAna = null;
        private FrameContAnaToolBar moFrameContAnaToolBar = null;
        
        private E_HandMode meHandMode = E_HandMode.None;

        private bool mtShowHand = false;
        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HandToolBar()
        {
            InitializeComponent();

            // Writes the field and not the property, so no HandModeChanged is raised while the
            // control is being built.
            meHandMode = E_HandMode.None;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// FrameContAnaToolBar
        /// </summary>
        public FrameContAnaToolBar FrameContAnaToolBar
        {
            // Stays null until InitSettings has run.
            get { return moFrameContAnaToolBar; }
        }

        /// <summary>
        /// ハンドモードの取得／設定
        /// </summary>
        public E_HandMode HandMode
        {
            get { return meHandMode; }
            set
            {
                meHandMode = value;
                // Fires on every assignment, even when the new value equals the old one.
                OnHandModeChanged();
            }
        }

        /// <summary>
        /// ハンドボタンの表示を取得／設定
        /// </summary>
        public bool ShowHandButtons
        {
            get { return mtShowHand; }
            set
            {
                mtShowHand = value;
                // The mode check keeps the event from firing when the mode is already None.
                if (!mtShowHand && HandMode != E_HandMode.None) 
                {
                    HandMode = E_HandMode.None;
                }

                cmdHand.Enabled = mtShowHand;
            }
        }

        #endregion
        
        #region メソッド

        /// <summary>
        /// フレーム情報の表示初期設定
        /// </summary>
        /// <param name="oFrameContAna">情報表示エリア</param>
        public void InitSettings(FrameContAna oFrameContAna) 
        {
            moFrameContAna = oFrameContAna;
            // oFrameContAna must not be null, or this line throws NullReferenceException.
            moFrameContAnaToolBar = moFrameContAna.FrameContAnaToolBar;
            LoadResource();

            //ボタンの表示初期化
            SetHandModeIcon();
        }
        #endregion
   
        #region IDisplayControllerToolBar メンバ
        /// <summary>
        /// ツールバー取得
        /// </summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get { return ctbHandTool; }
        }
        #endregion

        #region IMLangComponent メンバ

        /// <summary>
        /// リソースデータを読み込む。
        /// </summary>
        public void LoadResource()
        {
            foreach (C1.Win.C1Command.C1Command oCommand in chdFrameContAnaToolBar.Commands)
            {
                // The resource key is stored in each command's UserData by the designer;
                // non-string or empty data gives no key and leaves that tooltip as it is.
                string sResTextKey = oCommand.UserData as string;
                if (!string.IsNullOrEmpty(sResTextKey))
                {
                    oCommand.ToolTipText = ResManager.GetString(sResTextKey);
                }
            }
        }
        #endregion
        
        #region ボタンの表示を切り替える処理

        /// <summary>
        /// ハンドモードボタンのアイコンをハンドモードの値に応じて切り替える
        /// </summary>
        private void SetHandModeIcon()
        {
            if (HandMode == E_HandMode.None)
            {
                //ボタンが押されていないときのアイコン
                cmdHand.Icon = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Hand;
            }
            else
            {
                //ボタンが押されているときのアイコン
                cmdHand.Icon = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.Hand_Selected;
            }
        }

        /// <summary>
        /// ハンド操作をクリア
        /// </summary>
        public void ClearHand()
        {
            // Writes the field directly and then raises the event once, so listeners are told even
            // if the mode was already None; the icon is refreshed last.
            cmdHand.Checked = false;
            meHandMode = E_HandMode.None;
            OnHandModeChanged();
            SetHandModeIcon();
        }

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ハンドモード変更
        /// </summary>
        public event EventHandler HandModeChanged;

        /// <summary>
        /// ハンドモード変更
        /// </summary>
        public void OnHandModeChanged()
        {
            // Passes null EventArgs, so handlers must not read the second argument.
            if (HandModeChanged != null) this.HandModeChanged(this, null);
        }

        /// <summary>
        /// ハンドボタン押下時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHand_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106013");
            // Toggle rule: None becomes Hand, and any other value becomes None.
            if (HandMode == E_HandMode.None) 
            {
                // Checked is set before HandMode so HandModeChanged handlers already see the
                // button state that matches the new mode.
                cmdHand.Checked = true;
                HandMode = E_HandMode.Hand;
            }
            else 
            {
                cmdHand.Checked = false;
                HandMode = E_HandMode.None;
            }

            SetHandModeIcon();
        }
        #endregion

        private void OnCommandSelect(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException unless sender is a C1Command.
            CommandSelect((C1.Win.C1Command.C1Command)(sender));
        }

    }
}
