/*
 * Shows a list of nominal-data segments in a DataGridView in virtual mode. In that mode the grid
 * stores no cell values: it asks this class for each value through CellValueNeeded and sends edits
 * back through CellValuePushed. The grid and the list can be supplied in either order, and the
 * rows are built only once both are present. Each build detaches the five grid handlers before
 * attaching them again. Selection changes raise SegmentSelectionChanged unless mtBlockSelectEvent
 * is set, which it is during a build and inside the SelectedSegment setter. Every pushed cell
 * raises SegmentChanged with its zero-based row.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;


using GridViewElements = Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements;



namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    using ContAnaFormData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
    /// <summary>
    /// セグメント代入クラス
    /// </summary>
    public class SegmentDataEditor
    {
        /// <summary>
        /// セグメント表示
        /// </summary>
        private List<ContAnaFormData.NominalDataSegment> moData;

        /// <summary>
        /// Stays null until DisplayElemnt is called; EventCancel and SelectedSegment use it without
        /// a null check.
        /// </summary>
        private DataGridView moGrid;

        #region イベント変数

        /// <summary>
        /// While true, Grid_SelectionChanged still scrolls the selected row into view but does not
        /// raise SegmentSelectionChanged.
        /// </summary>
        private bool mtBlockSelectEvent = false;

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SegmentDataEditor()
        {
        }

        #region データセット処理

        /// <summary>
        /// コントロールに最初にアサイン
        /// </summary>
        /// <param name="oGrid"></param>
        public void DisplayElemnt(DataGridView oGrid)
        {
            // Storing the grid and then calling InitController lets DisplayElemnt and InitData
            // come in either order, and whichever comes second builds the rows.
            this.moGrid = oGrid;
            this.InitController();
        }

        /// <summary>
        /// 初期データを代入
        /// </summary>
        /// <param name="oData"></param>
        public void InitData(List<ContAnaFormData.NominalDataSegment> oData)
        {
            // The list is kept by reference, so values pushed from the grid change the caller's
            // segment objects directly; calling again with another list rebuilds the rows.
            this.moData = oData;

            this.InitController();
        }
        #endregion

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitController()
        {
            // Does nothing until both the grid and the list are set.
            if (moGrid != null && moData != null)
            {
                moGrid.SuspendLayout();

                // 選択変更イベントを削除後、選択関連の処理を行う
                mtBlockSelectEvent = true;

                // Old rows are removed so that the row count added below matches the new list
                // exactly; in virtual mode the rows carry only a count, not data.
                moGrid.Rows.Clear();
                // Handlers are detached before they are attached, so repeated initialisation never
                // leaves a second copy that would push each edit and raise each event twice.
                moGrid.VirtualMode = true;

                // イベントキャンセル
                EventCancel();

                // 各イベントを追加
                moGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(Grid_CellValueNeeded);
                moGrid.CellValuePushed += new DataGridViewCellValueEventHandler(Grid_CellValuePushed);
                moGrid.SelectionChanged += new EventHandler(Grid_SelectionChanged);
                moGrid.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
                moGrid.CellEndEdit += new DataGridViewCellEventHandler(Grid_CellEndEdit);

                // Adds one empty row per segment; for example, 3 segments give rows 0 to 2, which
                // show 1 to 3 in column 0.
                moGrid.Rows.Add(this.moData.Count);

                mtBlockSelectEvent = false;
                // The setter sets the flag again around the selection, so selecting the first
                // segment here raises no SegmentSelectionChanged. Row 0 must exist, so the list is
                // expected to hold at least one segment.
                this.SelectedSegment = 0;

                moGrid.ResumeLayout(true);
            }
        }

        /// <summary>
        /// 現在選択行のインデックスの取得・セット
        /// </summary>
        public int SelectedSegment
        {
            get
            {
                // Assumes a row is selected: SelectedRows[0] is read without a count check.
                return moGrid.SelectedRows[0].Index;
            }
            set
            {
                // Muting the flag around the assignment keeps selection made through this setter
                // silent. The value must be a valid row index.
                mtBlockSelectEvent = true;
                moGrid.Rows[value].Selected = true;
                mtBlockSelectEvent = false;
            }
        }

        #region このコントロールのイベント

        /// <summary>
        /// 選択中のセグメントの変更イベント
        /// </summary>
        public event EventHandler SegmentSelectionChanged;
        #endregion

        #region DataGridViewイベント

        /// <summary>
        /// 選択中のセグメントの変更イベント
        /// </summary>
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (moGrid.SelectedRows.Count != 0)
            {
                // With cutOverflow true, GetCellDisplayRectangle returns only the visible part of
                // the cell. A height that differs from the row's height therefore means the row is
                // clipped or scrolled out, and making its first cell the first displayed cell
                // brings it fully into view.
                if (moGrid.GetCellDisplayRectangle(0, moGrid.SelectedRows[0].Index, true).Height != moGrid.SelectedRows[0].Height)
                {
                    moGrid.FirstDisplayedCell = moGrid.SelectedRows[0].Cells[0];
                }

                // The scroll above runs even when muted, so selection set in code still brings the
                // row into view.
                if (this.mtBlockSelectEvent)
                {
                    return;
                }

                // セグメント変更通知
                if (this.SegmentSelectionChanged != null)
                {
                    // No index is passed and the EventArgs are null, so handlers have to read
                    // SelectedSegment to learn the new row.
                    this.SegmentSelectionChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 編集前
        /// </summary>
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only columns 3 and 4 attach extra data for the editor. For other columns,
            // EditCellAdditionalData stays null, as Grid_CellEndEdit left it.
            switch (e.ColumnIndex)
            {
                default:
                    break;

                case 3:
                    {
                        GridViewElements.Common.DataGridViewMLang grid = this.moGrid as GridViewElements.Common.DataGridViewMLang;
                        if (grid != null)
                        {
                            // Editing column 3, which shows CheckUpper, hands the editor the same
                            // row's CheckLower together with E_GreaterEqual and E_Up. Nothing is
                            // attached when the grid is not a DataGridViewMLang.
                            grid.EditCellAdditionalData = new GridViewElements.InputDoubleCalcCond("Res_UpperLower", "Res_Lower", moData[e.RowIndex].CollationCond.CollationDirCond.CheckLower, CheckDoubleCalculator2.E_Compare.E_GreaterEqual, CheckDoubleCalculator2.E_FocusControl.E_Up);
                        }
                    }
                    break;

                case 4:
                    {
                        GridViewElements.Common.DataGridViewMLang grid = this.moGrid as GridViewElements.Common.DataGridViewMLang;
                        if (grid != null)
                        {
                            // This mirrors column 3: editing column 4, which shows CheckLower,
                            // passes the row's CheckUpper with E_Down.
                            grid.EditCellAdditionalData = new GridViewElements.InputDoubleCalcCond("Res_UpperLower", "Res_Upper", moData[e.RowIndex].CollationCond.CollationDirCond.CheckUpper, CheckDoubleCalculator2.E_Compare.E_GreaterEqual, CheckDoubleCalculator2.E_FocusControl.E_Down);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 編集後
        /// </summary>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GridViewElements.Common.DataGridViewMLang grid = this.moGrid as GridViewElements.Common.DataGridViewMLang;
            if (grid != null)
            {
                // Extra data is present only after editing column 3 or 4. The partner bound's cell
                // is then invalidated, so the grid asks for its value again through
                // Grid_CellValueNeeded and repaints it.
                if (grid.EditCellAdditionalData != null)
                {
                    if (e.ColumnIndex == 3)
                    {
                        grid.InvalidateCell(grid.Rows[e.RowIndex].Cells[4]);
                    }
                    if (e.ColumnIndex == 4)
                    {
                        grid.InvalidateCell(grid.Rows[e.RowIndex].Cells[3]);
                    }
                }

                // Cleared after every edit, so a later edit in another column does not inherit the
                // previous row's bound.
                grid.EditCellAdditionalData = null;
            }
        }

        /// <summary>
        /// セルの値が必要
        /// </summary>
        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // A row past the end of moData gets a null value instead of an index exception.
            if (e.RowIndex >= moData.Count)
            {
                e.Value = null;
                return;
            }

            switch (e.ColumnIndex)
            {
                default:
                    break;

                case 0:
                    // The segment number is one-based for display: row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                    break;

                case 1:
                    e.Value = GetContinuousValue(e.RowIndex);
                    break;

                case 2:
                    e.Value = moData[e.RowIndex].CollationCond.CollationDirCond.CheckType;
                    break;

                // Column 3 holds the upper bound and column 4 the lower; Grid_CellBeginEdit hands
                // each of these to the other as its partner.
                case 3:
                    e.Value = moData[e.RowIndex].CollationCond.CollationDirCond.CheckUpper;
                    break;

                case 4:
                    e.Value = moData[e.RowIndex].CollationCond.CollationDirCond.CheckLower;
                    break;

                case 5:
                    e.Value = moData[e.RowIndex].CollationCond.CollationDirCond.CheckEffectRange;
                    break;
            }
        }

        /// <summary>
        /// セルの値を設定
        /// </summary>
        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only column 1 is written back into the segment here. Columns 2 to 5 have empty
            // cases, and any other column falls through.
            switch (e.ColumnIndex)
            {
                case 1:
                    SetContinuousValue(e.RowIndex, e.Value as ICheckEnum);
                    break;

                case 2:
                    break;

                case 3:
                    break;

                case 4:
                    break;

                case 5:
                    break;
            }

            // Raised for every pushed cell, whatever its column, with the zero-based row index.
            OnSegmentChanged(e.RowIndex);
        }

        #region セルの列別のvalue呼び出し
        /// <summary>
        /// These are the values shown in the continuity column; each attribute supplies a text and
        /// a resource key.
        /// </summary>
        private enum E_Continuity
        {
            [Brasanor.Selrazo.Attributes.EnumResKey("連続", "Res_Continuous")]
            Continuous,

            [Brasanor.Selrazo.Attributes.EnumResKey("不連続", "Res_Discontinuous")]
            Discontinuous,
        }

        /// <summary>
        /// true maps to Continuous and false to Discontinuous, with a new wrapper built on each
        /// request.
        /// </summary>
        private ICheckEnum GetContinuousValue(int iIndex)
        {
            if (this.moData[iIndex].IsContinuous)
            {
                return new SysCond.CheckValue.CheckEnum<E_Continuity>(E_Continuity.Continuous);
            }
            else
            {
                return new SysCond.CheckValue.CheckEnum<E_Continuity>(E_Continuity.Discontinuous);
            }
        }

        private void SetContinuousValue(int iIndex, ICheckEnum oValue)
        {
            // Any value other than Continuous, including Discontinuous, stores false.
            if (oValue.DataObject.Equals(E_Continuity.Continuous))
            {
                this.moData[iIndex].IsContinuous = true;
            }
            else
            {
                this.moData[iIndex].IsContinuous = false;
            }
        }
        #endregion

        #endregion

        #region このクラスのイベント

        /// <summary>
        /// セグメント変更時
        /// </summary>
        public event EventHandler<SegmentChangedEventArgs> SegmentChanged;

        /// <summary>
        /// セグメント変更時
        /// </summary>
        private void OnSegmentChanged(int iSegmentIndex)
        {
            // Does nothing when there are no subscribers.
            if (this.SegmentChanged != null)
            {
                this.SegmentChanged(this, new SegmentChangedEventArgs(iSegmentIndex));
            }
        }
        #endregion

        #region イベントキャンセル

        /// <summary>
        /// イベントを切り離す
        /// </summary>
        public void EventCancel()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method. Removing one that was never attached does nothing, which lets
            // InitController call this before the first attach.
            moGrid.CellValueNeeded -= new DataGridViewCellValueEventHandler(Grid_CellValueNeeded);
            moGrid.CellValuePushed -= new DataGridViewCellValueEventHandler(Grid_CellValuePushed);
            moGrid.SelectionChanged -= new EventHandler(Grid_SelectionChanged);
            moGrid.CellBeginEdit -= new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
            moGrid.CellEndEdit -= new DataGridViewCellEventHandler(Grid_CellEndEdit);
        }
        #endregion

    }

    /// <summary>
    /// セグメント変更イベント引数
    /// </summary>
    public class SegmentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// セグメント（ゼロオリジン）
        /// </summary>
        private int miSegment;

        /// <summary>
        /// Zero-based row index of the changed segment, set once in the constructor.
        /// </summary>
        public int Segment
        {
            get { return miSegment; }
        }

        public SegmentChangedEventArgs(int iSegment)
        {
            this.miSegment = iSegment;
        }
    }
}
