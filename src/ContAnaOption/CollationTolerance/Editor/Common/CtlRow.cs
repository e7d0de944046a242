/*
 * Base row editor that lays out a title control followed by one column control per tolerance in a
 * flow panel. InitData stores the tolerance list and read-only flag, opens the list for editing
 * and builds the column controls from a prototype. ChengeColumnsCount must come after it, since it
 * resizes the list, binds each tolerance to its column and hides the columns past the chosen
 * count.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    /// <summary>
    /// 公差テーブルのウィンドウ表示用の行コンポーネントクラス
    /// (ベース)
    /// </summary>
    public partial class CtlRow : UserControl
    {
        /// <summary>
        /// 公差テーブルのリストを取得します。
        /// </summary>
        internal ToleranceCollection ToleranceList
        {
            get
            {
                return this.moToleranceList;
            }
        }

        private ToleranceCollection moToleranceList;

        /// <summary>
        /// 公差テーブル列の合計数を取得または設定します。
        /// </summary>
        internal int ColumnsCount
        {
            get { return this.miColumnsCount; }
            set { this.miColumnsCount = value; }
        }

        /// <summary>
        /// Prototype whose NewInstance creates each column; each instance it returns must be a
        /// CtlColumn.
        /// </summary>
        private IColumn moColumn;

        private int miColumnsCount;

        /// <summary>
        /// Index 0 holds the CtlRowTitle and indexes 1 up to the maximum hold the columns.
        /// </summary>
        internal System.Windows.Forms.Control.ControlCollection ControlList
        {
            get { return this.flowLayoutPanel.Controls; }
        }

        /// <summary>
        /// 読み取り専用フラグを取得します。
        /// </summary>
        internal bool ReadOnly
        {
            get { return mbReadOnly; }
        }
        /// <summary>公差フォーマットを表示する場合TRUE</summary>
        private bool mbReadOnly;

        public CtlRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 公差テーブルのウィンドウ表示用の行コンポーネントクラスを
        /// 初期化します。
        /// </summary>
        /// <param name="oList">公差テーブルのリスト</param>
        /// <param name="oColumn">生成する公差テーブル列コンポーネント</param>
        /// <param name="miMaxColumnsCount">公差テーブル列の合計数の最大値</param>
        /// <param name="bReadOnly">読み取り専用フラグ</param>
        protected void InitData(ToleranceCollection oList,
                                IColumn oColumn, int miMaxColumnsCount,
                                bool bReadOnly)
        {
            this.moToleranceList = oList;
            this.mbReadOnly = bReadOnly;

            this.ToleranceList.BeginEdit();

            this.moColumn = oColumn;

            // Rebuilds only when the panel does not already hold the title plus the maximum number
            // of columns, so a repeat call with the same maximum keeps the existing column
            // controls.
            if (this.ControlList.Count != miMaxColumnsCount + 1)
            {
                List<CtlColumn> oColumnList = new List<CtlColumn>();
                for (int i = 0; i < miMaxColumnsCount; i++)
                {
                    IColumn oColumn2 = this.moColumn.NewInstance();
                    oColumnList.Add((CtlColumn)oColumn2);
                }

                this.flowLayoutPanel.SuspendLayout();

                this.ControlList.Clear();
                this.ControlList.Add(new CtlRowTitle());
                this.ControlList.AddRange(oColumnList.ToArray());

                this.flowLayoutPanel.ResumeLayout();
            }

            this.flowLayoutPanel.Invalidate();
        }

        protected void ChengeColumnsCount(int iColumnsCount)
        {
            this.ColumnsCount = iColumnsCount;
            this.ToleranceList.ChengeCount(iColumnsCount);

            Tolerance oPrevTolerance = null;
            int index = 1; // controlIndex 0 は項目名
            // Each tolerance goes to the column one position after its own index, together with
            // the preceding tolerance, or null for the first. The list must not hold more items
            // than there are columns.
            foreach (Tolerance oTolerance in this.ToleranceList)
            {
                IColumn uc = (IColumn)this.ControlList[index];
                uc.InitData(index, oTolerance, oPrevTolerance, this.ReadOnly);
                index++;
                oPrevTolerance = oTolerance;
            }

            // Layout is suspended so all the visibility changes reflow the panel once.
            this.flowLayoutPanel.SuspendLayout();

            // Counts panel positions including the title, so with ColumnsCount 3 and 8 columns,
            // positions 1 to 3 stay visible and 4 to 8 are hidden.
            int i = 0;
            foreach (UserControl uc in this.ControlList)
            {
                CtlColumn oValue = uc as CtlColumn;
                if (oValue == null) { i++; continue; }

                oValue.IsFirst = false;
                oValue.IsLast = false;
                oValue.Visible = true;
                if (i > this.ColumnsCount) { oValue.Visible = false; }
                i++;
            }

            ((CtlColumn)this.ControlList[1]).IsFirst = true;
            ((CtlColumn)this.ControlList[this.ColumnsCount]).IsLast = true;

            this.flowLayoutPanel.ResumeLayout();
            this.flowLayoutPanel.Invalidate();
        }
    }
}
