using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    /// <summary>
    /// 照合結果ファイル作成条件画面：出力ファイル
    /// </summary>
    public class CtlCreateFileCollation : CondPanelBase
    {
        /// <summary>出力ファイル</summary>
        private readonly CtlFileOutputSelect moFileOutputSelect = new CtlFileOutputSelect { Location = new Point(4, 4), Size = new Size(402, 120) };

        /// <summary>ファイル作成条件（ApplyData が書き戻す）</summary>
        private CreateFileCollationCond moCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateFileCollation()
        {
            this.Controls.Add(this.moFileOutputSelect);
            this.Size = new Size(410, 128);
        }

        /// <summary>
        /// 設定条件の状態と画面表示状態を更新します。
        /// </summary>
        public void InitData(CreateFileCollationCond obj)
        {
            this.moFileOutputSelect.InitData(obj.FileOutputSelectCond);
            this.moCond = obj;
        }

        /// <summary>
        /// 画面で選んだ出力ファイルを条件に書き戻します。
        /// </summary>
        public override void ApplyData()
        {
            this.moFileOutputSelect.GetData(this.moCond.FileOutputSelectCond);
        }
    }
}
