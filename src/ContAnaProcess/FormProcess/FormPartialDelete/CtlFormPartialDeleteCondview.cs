/*
 * Lets the user pick a partial-delete pattern through one radio-button child control. InitData
 * fills it from a PartialDeletePatternCond, and each selection change reaches OnUpdateCondition,
 * which passes it to the base view's notification.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete
{
    /// <summary>
    /// フォーム部分削除時の条件入力ビューコントロール
    /// </summary>
    public partial class CtlFormPartialDeleteCondview : CtlConditionview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlFormPartialDeleteCondview()
        {
            // Creates the radio-button control and hooks its SelectedChanged event, which InitData
            // relies on.
            InitializeComponent();
        }

        #region －－－ 初期化 ---------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        public void InitData(PartialDeletePatternCond obj)
        {
            // Only CheckPatternType is passed on, so obj must not be null.
            ctlPartialDeletePattern.InitData(obj.CheckPatternType);
        }
        #endregion

        #region －－－ イベント ---------------------------
        /// <summary>
        /// 設定が変更されたことを親に通知する
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // 設定が変更されたことを親に通知する
            OnUpdateCondition();
        }
        #endregion
    }
}
