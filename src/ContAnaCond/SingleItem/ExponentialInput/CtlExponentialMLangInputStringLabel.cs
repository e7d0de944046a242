/*
 * Adds resource-key lookup to the exponential input label. Setting LabelResKey stores the key and
 * at once replaces the label text with the string from ResManager. OnCreateControl loads it again
 * when the control is created. A null or empty key leaves the current label text unchanged.
 */
using System.ComponentModel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput
{
    /// <summary>
    /// マルチランゲージ対応の指数表記文字列入力コントロールクラスです（ラベル付き）
    /// </summary>
    public class CtlExponentialMLangInputStringLabel : CtlExponentialInputStringLabel, IMLangComponent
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
                // Loading here means the label changes immediately, even if the key is set after
                // the control is created.
                this.LoadResource();
            }
        }

        /// <summary>
        /// ラベルにリソースキーの文字列を表示する（デザイン時の表示文字列は実行時に置き換わる）
        /// </summary>
        public void LoadResource()
        {
            // With no key, whatever LabelText already holds is kept.
            if (!string.IsNullOrEmpty(this.msLabelResKey))
            {
                this.LabelText = ResManager.GetString(this.msLabelResKey);
            }
        }

        /// <summary>
        /// 表示時にリソースを読み込む
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Reloads at creation, so the label shows the resource lookup as it stands when the
            // control is created.
            this.LoadResource();
        }
    }
}
