/*
 * A labelled text box for an exponential-notation string, bound to a check value. OnLayout stacks
 * the label above the box when the control is tall enough, and otherwise sets them side by side.
 * InitData stores the check value and shows its Data. On Validating, the typed text is written
 * into the check value and tested as a double; a CheckValueException restores the old text in both
 * places and keeps focus in the box.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput
{
    /// <summary>
    /// 指数表記文字列入力コントロールクラスです（ラベル付き）
    /// </summary>
    public class CtlExponentialInputStringLabel : UserControl
    {
        #region メンバ変数

        /// <summary>ラベル</summary>
        protected readonly Label mlblLabel = new Label();

        /// <summary>入力欄</summary>
        protected readonly TextBox mtxtValue = new TextBox();

        /// <summary>指数表記文字列のチェック値</summary>
        private CheckStringExponential moCheckValue;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        public CtlExponentialInputStringLabel()
        {
            this.SuspendLayout();
            this.mlblLabel.AutoSize = true;
            // Typed text reaches the check value only here, when focus leaves the box; TextChanged
            // is not handled.
            this.mtxtValue.Validating += this.mtxtValue_Validating;
            this.Controls.Add(this.mlblLabel);
            this.Controls.Add(this.mtxtValue);
            this.ResumeLayout(false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ラベルの表示文字列
        /// </summary>
        public string LabelText
        {
            get { return this.mlblLabel.Text; }
            set { this.mlblLabel.Text = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ラベルと入力欄を配置する。両方が縦に入る高さならラベルを入力欄の上に、それ以外は横に置く
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // For example, a 12-pixel label and a 19-pixel box stack when the client height is 31
            // or more; a control 20 high puts them side by side.
            if (this.ClientSize.Height >= this.mlblLabel.Height + this.mtxtValue.Height)
            {
                this.mlblLabel.Location = new System.Drawing.Point(0, 0);
                this.mtxtValue.SetBounds(0, this.mlblLabel.Bottom, this.ClientSize.Width, this.mtxtValue.Height);
            }
            else
            {
                this.mlblLabel.Location = new System.Drawing.Point(0, 3);
                // The label gets a fixed 60-pixel column whatever its width; a control 200 wide
                // leaves a box 140 wide.
                this.mtxtValue.SetBounds(60, 0, this.ClientSize.Width - 60, this.mtxtValue.Height);
            }
        }

        /// <summary>
        /// チェック値を設定して表示する
        /// </summary>
        /// <param name="oCheckValue">指数表記文字列のチェック値</param>
        public void InitData(CheckStringExponential oCheckValue)
        {
            this.moCheckValue = oCheckValue;
            this.mtxtValue.Text = oCheckValue.Data;
        }

        /// <summary>
        /// 入力値をチェック値へ反映する。数値として範囲外なら元の値に戻して入力を続けさせる
        /// </summary>
        private void mtxtValue_Validating(object sender, CancelEventArgs e)
        {
            // Before InitData there is no check value, so any text is accepted and nothing is
            // stored.
            if (this.moCheckValue == null)
            {
                return;
            }
            // Saved first because Data is overwritten before the check runs and must be restored
            // if the check fails.
            string sOld = this.moCheckValue.Data;
            try
            {
                this.moCheckValue.Data = this.mtxtValue.Text;
                // Only whether this throws CheckValueException matters here; other exception types
                // are not caught.
                this.moCheckValue.CheckDataToDouble();
            }
            catch (CheckValueException)
            {
                this.moCheckValue.Data = sOld;
                this.mtxtValue.Text = sOld;
                // Cancelling keeps focus in the box, which now shows the old text again.
                e.Cancel = true;
            }
        }

        #endregion
    }
}
