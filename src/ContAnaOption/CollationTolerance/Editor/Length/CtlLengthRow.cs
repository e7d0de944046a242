/*
 * Row control for the nominal-length table. It hands a CtlLengthColumn and a limit of 8 columns to
 * the base CtlRow, and fills a combo box with entries built from 1 to 8. It resizes the row
 * through ChengeColumnsCount whenever the user picks another entry. A flag keeps the combo box's
 * own setup from triggering a resize.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length
{
    /// <summary>
    /// 呼び長さ区分行の部品クラスです。
    /// </summary>
    public partial class CtlLengthRow : CtlRow
    {
        #region 定数
        /// <summary>
        /// 呼び長さ区分の最大数
        /// </summary>
        private const int miMaxNominalLengthNumber = 8;
        #endregion

        #region フィールド
        /// <summary>
        /// コンボボックス初期化済みフラグ
        /// </summary>
        private bool mtComboBoxInitialized;
        #endregion

        #region 初期化メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLengthRow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oList">照合・許容値のリスト</param>
        /// <param name="bReadOnly">読み取り専用フラグ</param>
        internal void InitData(ToleranceCollection oList, bool bReadOnly)
        {
            // Cleared so that SelectedIndexChanged, raised while the items and index are set
            // below, is ignored until setup ends.
            this.mtComboBoxInitialized = false;

            // CtlColumn初期化
            this.InitData(oList, new CtlLengthColumn(), CtlLengthRow.miMaxNominalLengthNumber, bReadOnly);

            // 呼び長さ区分初期化
            ListControlItemCollection oListControlItem = new ListControlItemCollection();
            for (int i = 1; i <= CtlLengthRow.miMaxNominalLengthNumber; i++)
            {
                oListControlItem.Add(new NominalLengthNumber(i));
            }
            this.cboNominalLengthNumber.ResKeyList(oListControlItem);
            // The index is the count minus one because the entries start at 1: three tolerances
            // select index 2, the entry built from 3. An empty list gives -1, meaning no
            // selection.
            this.cboNominalLengthNumber.SelectedIndex = this.ToleranceList.Count - 1;
            // Called directly because the change handler is still suppressed at this point.
            this.ChengeColumnsCount(this.ToleranceList.Count);

            this.mtComboBoxInitialized = true;

            // 読み取り専用
            this.cboNominalLengthNumber.Visible = true;
            if (this.ReadOnly == true)
            {
                this.cboNominalLengthNumber.Visible = false;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 呼び長さ区分の変更イベント
        /// </summary>
        private void cboNominalLengthNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the changes made programmatically during InitData.
            if (this.mtComboBoxInitialized == false)
            {
                return;
            }

            // The new count is read back from the selected NominalLengthNumber item rather than
            // derived from SelectedIndex.
            int iToleranceCount = (int)((NominalLengthNumber)this.cboNominalLengthNumber.SelectedItem).Value;
            this.ChengeColumnsCount(iToleranceCount);
        }
        #endregion
    }
}
