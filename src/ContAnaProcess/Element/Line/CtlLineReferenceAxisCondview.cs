/*
 * Wraps a single reference-axis radio button as a condition view: InitData shows the CheckType of
 * a LineReferenceAxisCond, and each selection change is passed on as the base view's
 * condition-update notification.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 基準軸の条件Condition画面クラス。
    /// </summary>
    public partial class CtlLineReferenceAxisCondview : ContAnaFrame.Conditionview.CtlConditionview {
        public CtlLineReferenceAxisCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        /// <param name="obj">LineReferenceAxisCondオブジェクト</param>
        /// <remarks>
        /// 有効でない引数を与えた場合には例外が発生する仕様。
        /// </remarks>
        public void InitData(LineReferenceAxisCond obj)
        {
            this.ctlLineReferenceAxisRadioButton.InitData(obj.CheckType);
        }

        /// <summary>
        /// 条件が変化した場合のイベントを発生させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Calls the parameterless OnUpdateCondition inherited from CtlConditionview; overload
            // resolution picks that one, so this handler does not call itself.
            this.OnUpdateCondition();
        }
    }
}
