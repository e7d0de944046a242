/*
 * Shows one display condition as a label beside a checkbox in a two-column table. InitData binds
 * the checkbox to the DisplayCond's CheckDisplayFlag. EnabledSettings clears the flag before it
 * disables the control. Each change of the checkbox is raised again to the owner as
 * CheckedChangedEvent. LabelResKey reads and writes the label's resource key directly.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle
{
    /// <summary>
    /// 表示条件用コントロール
    /// </summary>
    public partial class CtlDisplayCond : UserControl
    {
        #region イベント定義

        /// <summary>
        /// Checkプロパティが変更されたときに発生するイベントです。
        /// </summary>
        [System.ComponentModel.Category( "TimsEvent" )]
        [System.ComponentModel.Description( "Checkプロパティが変更されたときに発生するイベントです。" )]
        public event EventHandler<EventArgs> CheckedChangedEvent;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDisplayCond()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ラベルのリソースキー
        /// </summary>
        [System.ComponentModel.Category( "MultiLanguage" )]
        [System.ComponentModel.Description( "ラベルのリソースキーを指定します" )]
        public string LabelResKey
        {
            get
            {
                return lblDisplayName.ResKey;
            }
            set
            {
                lblDisplayName.ResKey = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oDisplayCond">表示条件</param>
        public void InitData( DisplayCond oDisplayCond )
        {
            // A null oDisplayCond throws here, because its member is read before anything is
            // passed to the checkbox.
            chkDisplayFlag.InitData( oDisplayCond.CheckDisplayFlag );
        }

        /// <summary>
        /// 設定可能状態の変更
        /// </summary>
        /// <param name="tEnabled">true：設定可,false：設定不可</param>
        public void EnabledSettings( bool tEnabled )
        {
            // The flag is cleared while the control is still enabled. Calling again with true only
            // re-enables the control and leaves Checked false, so the earlier value is not
            // restored.
            if( false == tEnabled )
            {
                // 設定を行わないものは、常に表示しないに設定
                chkDisplayFlag.Checked = false;
            }

            // Disabling the UserControl also disables its child controls in WinForms, so the
            // checkbox cannot be changed by the user until this is called with true.
            this.Enabled = tEnabled;
        }
        #endregion

        #region イベント メソッド

        /// <summary>
        /// 「表示・非表示」チェックボックスCheckedChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayFlag_CheckedChanged( object sender, EventArgs e )
        {
            // With no subscriber nothing is raised. The sender is replaced with this control and
            // the args with EventArgs.Empty, so listeners never see the inner checkbox.
            if( null != CheckedChangedEvent )
            {
                CheckedChangedEvent( this, EventArgs.Empty );
            }
        }
        #endregion
    }
}
