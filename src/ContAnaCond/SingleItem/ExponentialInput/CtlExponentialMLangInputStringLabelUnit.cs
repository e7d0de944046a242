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
            this.mtxtValue.Width -= 40;
            this.mlblUnit.AutoSize = true;
            this.mlblUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mlblUnit.Location = new System.Drawing.Point(this.mtxtValue.Right + 4, 3);
            this.Controls.Add(this.mlblUnit);
        }

        /// <summary>
        /// チェック値を設定して値と単位を表示する
        /// </summary>
        /// <param name="oCheckValue">単位付き指数表記文字列のチェック値</param>
        public void InitData(CheckStringExponentialFullZeroUnit oCheckValue)
        {
            base.InitData(oCheckValue);
            this.mlblUnit.Text = oCheckValue.UnitString();
        }
    }
}
