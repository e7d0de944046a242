/*
 * Condition view with one labelled radius input. InitData binds the input to the condition's
 * checked radius value, and every text change in the input raises the view's condition update.
 */
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius
{
    /// <summary>
    /// 円の半径条件Condition画面クラス。
    /// </summary>
    public class CtlCircleRadiusCondview : ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>半径入力欄</summary>
        protected readonly MLangInputDoubleLabel mctlRadiusValue = new MLangInputDoubleLabel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCircleRadiusCondview()
        {
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(250, 40);
            this.mctlRadiusValue.CalculatorResKey = "Res_Radius";
            this.mctlRadiusValue.LabelResKey = "Res_Radius";
            this.mctlRadiusValue.LabelText = "半径";
            this.mctlRadiusValue.Location = new System.Drawing.Point(3, 3);
            this.mctlRadiusValue.MinimumSize = new System.Drawing.Size(0, 34);
            // The input spans the view, so a view sized by its parent's designer shows the whole box.
            this.mctlRadiusValue.Size = new System.Drawing.Size(244, 34);
            // The input is anchored left and right so it widens with the view. At the default
            // width of 250 it leaves a 3-pixel margin on each side.
            this.mctlRadiusValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // The lambda ignores the sender and the event arguments, so listeners learn only that
            // the condition changed, not what the new value is.
            this.mctlRadiusValue.TextChange += (sender, e) => this.OnUpdateCondition();
            this.Controls.Add(this.mctlRadiusValue);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        /// <param name="obj">円の半径条件</param>
        public void InitData(CircleRadiusCond obj)
        {
            // InitData reuses the same input control, so calling it again rebinds that control to
            // a new condition without adding controls.
            this.mctlRadiusValue.InitData(obj.CheckRadiusValue);
        }
    }
}
