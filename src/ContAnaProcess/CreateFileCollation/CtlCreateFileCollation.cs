/*
 * Edits the collation result file condition. InitData keeps the condition and fills the file
 * output control from its FileOutputSelectCond. ApplyData writes the control back into that same
 * sub-condition, so InitData has to run first.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 照合結果ファイル作成条件画面の表示・入力制御を行なうクラスです。
    /// </summary>
    public partial class CtlCreateFileCollation : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCreateFileCollation()
        {
            // Creates ctlFileOutputSelect, which InitData and ApplyData both use.
            this.InitializeComponent();
        }

        /// <summary>照合結果ファイル作成条件</summary>
        private CreateFileCollationCond moCreateFileCollationCond;

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(CreateFileCollationCond obj)
        {
            // Kept so that ApplyData writes into the object that was shown; while it is null,
            // ApplyData throws.
            this.moCreateFileCollationCond = obj;
            this.ctlFileOutputSelect.InitData(obj.FileOutputSelectCond);
        }

        /// <summary>
        /// 画面値反映
        /// </summary>
        public override void ApplyData()
        {
            this.ctlFileOutputSelect.GetData(this.moCreateFileCollationCond.FileOutputSelectCond);
        }
    }
}
