/*
 * Row editor for the angle tolerance table that adds a dropdown choosing how many nominal-length
 * columns, 1 to 8, are shown. InitData sets up the base row with CtlAngleColumn columns, fills the
 * dropdown and applies the list's current count. After that, each dropdown choice goes through the
 * handler to ChengeColumnsCount in the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Angle
{
    /// <summary>
    /// 角度公差テーブルのウィンドウ表示用の行コンポーネントクラス
    /// </summary>
    public partial class CtlAngleRow : Common.CtlRow
    {
        /// <summary>
        /// Upper bound both for the column controls the base row creates and for the dropdown
        /// entries.
        /// </summary>
        private const int miMaxNominalLengthNumber = 8;

        /// <summary>
        /// 呼び長さ区分コンボボックスコントロールの初期化が終了したかどうかを示す値を取得/設定します。
        /// </summary>
        private bool mtComboBoxInitialized;

        public CtlAngleRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウ表示用の行コンポーネントを初期化します。
        /// </summary>
        /// <param name="oList">公差リスト</param>
        /// <param name="bReadOnly">読み取り専用フラグ</param>
        internal void InitData(ToleranceCollection oList, bool bReadOnly)
        {
            // Cleared first so the SelectedIndexChanged raised by setting SelectedIndex below is
            // ignored.
            mtComboBoxInitialized = false;

            this.InitData(oList, new CtlAngleColumn(), miMaxNominalLengthNumber, bReadOnly);

            // 呼び長さ区分(数)列数コンボボックスの初期化
            ListControlItemCollection oList2 = new ListControlItemCollection();
            for (int number = 1; number <= miMaxNominalLengthNumber; number++)
            {
                oList2.Add(new NominalLengthNumber(number));
            }
            this.cboNominalLengthNumber.ResKeyList(oList2);
            // The index is the count minus one because entries start at 1, so a list of 3
            // tolerances selects entry "3". The count must lie in 1 to 8 to match an entry.
            this.cboNominalLengthNumber.SelectedIndex = (this.ToleranceList.Count - 1);
            this.ChengeColumnsCount(this.ToleranceList.Count);

            mtComboBoxInitialized = true;

            // 公差フォーマット表示の場合
            this.cboNominalLengthNumber.Visible = true;
            if (this.ReadOnly) { this.cboNominalLengthNumber.Visible = false; }
        }

        /// <summary>
        /// 「呼び長さ区分(数)列数」の入力欄の選択値が変更したときに発生するイベントです。
        /// </summary>
        private void cboNominalLengthNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(mtComboBoxInitialized == false)
            {
                return;
            }

            int number;
            number = (int)((NominalLengthNumber)this.cboNominalLengthNumber.SelectedItem).Value;
            this.ChengeColumnsCount(number);
        }
    }
}
