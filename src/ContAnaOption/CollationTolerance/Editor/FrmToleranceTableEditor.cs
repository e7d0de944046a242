/*
 * Dialog that hosts the collation tolerance table control. The caller passes the source data to
 * InitData, shows the dialog, then calls GetData to write the edited values into a target
 * ToleranceCond. InitData also sets the help map id. When OK is pressed, the base form calls
 * ApplyData, which here only runs the table's CheckData.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
    /// <summary>
    /// 照合・許容値テーブルの編集ダイアログです。
    /// </summary>
    public partial class FrmToleranceTableEditor : FormCondSetButtonBase
    {
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmToleranceTableEditor()
        {
            // Designer setup creates ctlCollationTolerance, so this must run before InitData or
            // GetData use it.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化。編集は写しに対して行う
        /// </summary>
        /// <param name="oToleranceCond">元データ</param>
        internal void InitData(ToleranceCond oToleranceCond)
        {
            // Help
            this.MapId = 1613090000;

            // CtlToleranceTable初期化
            this.ctlCollationTolerance.InitData(oToleranceCond);
        }

        /// <summary>
        /// 編集結果の取得
        /// </summary>
        /// <param name="oToleranceCond">反映先</param>
        internal void GetData(ToleranceCond oToleranceCond)
        {
            // The result is written into the object passed in, not returned.
            this.ctlCollationTolerance.GetToleranceCond(oToleranceCond);
        }
        #endregion

        /// <summary>
        /// OK押下時の値反映：編集中のテーブルをチェックする
        /// </summary>
        protected override void ApplyData()
        {
            // The table is only checked here; the edited values are read separately through
            // GetData.
            this.ctlCollationTolerance.CheckData();
        }
    }
}
