/*
 * Extends the labelled exponential-notation string input with a unit label to the right of the
 * text box. The constructor adds the label. OnLayout first lets the base lay out, then narrows the
 * input and places the label beside it. InitData shows the value through the base before filling
 * in the unit text.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput
{
    /// <summary>
    /// マルチランゲージ対応の指数表記文字列入力コントロールクラスです（ラベル、単位付き）
    /// </summary>
    public class CtlExponentialMLangInputStringLabelUnit : CtlExponentialMLangInputStringLabel
    {
        /// <summary>単位ラベル</summary>
        private readonly Label mlblUnit = new Label();

        /// <summary>
        /// 初期化
        /// </summary>
        public CtlExponentialMLangInputStringLabelUnit()
        {
            // AutoSize lets the label take the width of whatever unit text InitData sets.
            this.mlblUnit.AutoSize = true;
            this.Controls.Add(this.mlblUnit);
        }

        /// <summary>
        /// 入力欄の右に単位ラベルの幅を空けて置く
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The 40 pixels cut from the input's width after the base layout are the space the
            // unit label sits in.
            this.mtxtValue.Width -= 40;
            // The label is placed 4 pixels right of the input's right edge and 3 pixels below its
            // top.
            this.mlblUnit.Location = new System.Drawing.Point(this.mtxtValue.Right + 4, this.mtxtValue.Top + 3);
        }

        /// <summary>
        /// チェック値を設定して値と単位を表示する
        /// </summary>
        /// <param name="oCheckValue">単位付き指数表記文字列のチェック値</param>
        public void InitData(CheckStringExponentialFullZeroUnit oCheckValue)
        {
            base.InitData(oCheckValue);
            // The unit text comes from the same check value the base uses for the number.
            this.mlblUnit.Text = oCheckValue.UnitString();
        }
    }
}
