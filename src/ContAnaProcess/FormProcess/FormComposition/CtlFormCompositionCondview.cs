/*
 * Lets the user set form composition conditions through two child controls, a form data number
 * selector and a pattern radio-button group. InitData fills them from a CalcFormCompositionCond,
 * and any change in either child reaches OnUpdateCondition, which passes it to the base view's
 * notification.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition
{
    /// <summary>
    /// フォーム合成時の条件入力ビューコントロール
    /// </summary>
    public partial class CtlFormCompositionCondview : CtlConditionview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlFormCompositionCondview()
        {
            // Creates both child controls and hooks their change events; InitData uses these
            // fields, so it relies on this call having run.
            InitializeComponent();
        }

        #region －－－ 初期化 ---------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        public void InitData(CalcFormCompositionCond obj)
        {
            ctlFormDataNumber.InitData(obj.FormDataNumberCond);
            // Only the CheckPatternType value is passed, so obj.FormCompositionPatternCond must
            // not be null.
            ctlPatternType.InitData(obj.FormCompositionPatternCond.CheckPatternType);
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
