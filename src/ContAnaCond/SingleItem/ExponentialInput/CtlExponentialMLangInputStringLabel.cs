using System.ComponentModel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput
{
    /// <summary>
    /// マルチランゲージ対応の指数表記文字列入力コントロールクラスです（ラベル付き）
    /// </summary>
    public class CtlExponentialMLangInputStringLabel : CtlExponentialInputStringLabel
    {
        /// <summary>ラベルのリソースキー</summary>
        private string msLabelResKey;

        /// <summary>
        /// ラベルのリソースキー。設定するとラベルの表示文字列を読み込む
        /// </summary>
        [Category("MultiLanguage")]
        public string LabelResKey
        {
            get { return this.msLabelResKey; }
            set
            {
                this.msLabelResKey = value;
                this.LabelText = ResManager.GetString(value);
            }
        }
    }
}
