/*
 * A DataGridView with multilingual column headers, commit-on-change cells and keyboard navigation
 * that skips mouse-only columns. DataGridViewColumnMLang columns get a DataGridViewHeaderCellMLang
 * when added, and LoadResource refreshes those headers from ResKey, so it must run after columns
 * are added. NotifyCurrentCellDirty asks DataGridViewBaseCustomCell cells whether to commit at
 * once and whether to finish with a posted click. SetCurrentCellAddressCore raises
 * CurrentCellAddressCore on every call and steps keyboard moves recursively away from
 * MouseAccessOnly columns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Attributes;
using System.CodeDom;
using System.Runtime.InteropServices;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common
{
    /// <summary>
    /// 多言語対応データグリッドビュークラス
    /// </summary>
    public class DataGridViewMLang : DataGridView, IMLangComponent
    {
        #region メンバ変数
        private object moEditCellAdditionalData;
        #endregion

        #region 共通プロパティ
        /// <summary>
        /// グリッド上にあるセルを編集する時に参照するﾃﾞｰﾀ
        /// </summary>
        public object EditCellAdditionalData
        {
            // Holds an arbitrary object for cell editing; this class only stores and returns it.
            get { return moEditCellAdditionalData; }
            set { moEditCellAdditionalData = value; }
        }
        #endregion

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DataGridViewMLang()
        {
        }

        #region カスタムイベント
        private EventHandler moCurrentCellAddressCore;
        public event EventHandler CurrentCellAddressCore
        {
            add
            {
                EventHandler oPrevHandler;
                EventHandler oCurrentHandler = this.moCurrentCellAddressCore;
                do
                {
                    oPrevHandler = oCurrentHandler;
                    // A new combined delegate is installed with CompareExchange only if the field
                    // still holds the value that was read. If another thread changed it in
                    // between, the loop retries with the newer value, so no subscription is lost
                    // without a lock.
                    EventHandler oNewHandler = (EventHandler)Delegate.Combine(oPrevHandler, value);
                    oCurrentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.moCurrentCellAddressCore, oNewHandler, oPrevHandler);
                }
                while (oCurrentHandler != oPrevHandler);
            }
            remove
            {
                EventHandler oPrevHandler;
                EventHandler oCurrentHandler = this.moCurrentCellAddressCore;
                do
                {
                    oPrevHandler = oCurrentHandler;
                    // Removal uses the same retry loop, so concurrent add and remove calls do not
                    // overwrite each other.
                    EventHandler oNewHandler = (EventHandler)Delegate.Remove(oPrevHandler, value);
                    oCurrentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.moCurrentCellAddressCore, oNewHandler, oPrevHandler);
                }
                while (oCurrentHandler != oPrevHandler);
            }
        }

        /// <summary>
        /// 発生CurrentCellAddressCoreイベント
        /// </summary>
        private void OnCurrentCellAddressCore()
        {
            if (this.moCurrentCellAddressCore != null)
            {
                // Handlers receive this grid as sender and null, not EventArgs.Empty, as the event
                // data.
                this.moCurrentCellAddressCore(this, null);
            }
        }
        #endregion


        /// <summary>
        /// ｺﾝﾄﾛｰﾙが初期化された時に発生する
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>初期化の時に多言語化ﾘｿｰｽ発行を行う</remarks>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);

            if (e.Column is DataGridViewColumnMLang)
            {
                DataGridViewColumnMLang oColumn = e.Column as DataGridViewColumnMLang;
                // Any header cell the column already had is replaced, so its header text now comes
                // only from LoadResource. This applies to subclasses too, such as
                // DataGridViewEnumComboBoxColumn.
                oColumn.HeaderCell = new DataGridViewHeaderCellMLang();
            }
        }

        #region IMLangComponentインターフェースの実装
        /// <summary>
        /// 多言語化ﾘｿｰｽを発行する
        /// </summary>
        public void LoadResource()
        {
            // Columns whose header cell is not the multilingual type are left unchanged.
            foreach (DataGridViewColumn oColumn in this.Columns)
            {
                DataGridViewHeaderCellMLang oCell = oColumn.HeaderCell as DataGridViewHeaderCellMLang;
                if (oCell != null)
                {
                    oCell.LoadResource();
                }
            }
        }
        #endregion

        /// <summary>
        /// 現在のどのセルを編集されたとき、特定な条件にてコミットを強制的に行う
        /// コミットで編集されたﾃﾞｰﾀをｺﾝｽﾄﾛｰﾙに設定する
        /// </summary>
        /// <param name="dirty"></param>
        public override void NotifyCurrentCellDirty(bool dirty)
        {
            base.NotifyCurrentCellDirty(dirty);

            if (dirty)
            {
                // 強制コミットが可能なセルのみにてコミットを行う
                DataGridViewBaseCustomCell BaseCell = CurrentCell as DataGridViewBaseCustomCell;
                // Only custom cells that ask for it commit on every change; all other cells are
                // left to the grid's usual commit handling.
                if (BaseCell != null && BaseCell.CommitImmediatlyOnCellDurty)
                {
                    // グリッド上のデータをコミットを行う
                    DataGridViewDataErrorContexts oDataGridViewDataErrorContexts = DataGridViewDataErrorContexts.Commit;
                    this.CommitEdit(oDataGridViewDataErrorContexts);
                    if (BaseCell.DeactivateOnCommit)
                    {
                        this.EndEdit();
                        // The click target is one pixel inside the top-left corner of column 0 in
                        // the current row, in client coordinates.
                        Rectangle oRE = this.GetCellDisplayRectangle(0, this.CurrentCell.RowIndex, false);
                        // グリッドビューの原点位置をコントロールに座標位置にしたがって値を微調整する
                        int x = oRE.Left + 1;
                        // グリッドビューの原点位置をコントロールに座標位置にしたがって値を微調整する
                        int y = oRE.Top + 1;
                        int WM_LBUTTONDOWN = 513;
                        int WM_LBUTTONUP = 514;
                        // PostMessage only queues the button-down and button-up messages, so the
                        // click is handled after this method returns. lParam packs y in the high
                        // word and x in the low word: Left 0 and Top 40 give x 1, y 41 and lParam
                        // (41 << 16) | 1 = 2686977.
                        NativeMethods.PostMessage(this.Handle, WM_LBUTTONDOWN, 0, (y << 16) | (x));
                        NativeMethods.PostMessage(this.Handle, WM_LBUTTONUP, 0, (y << 16) | (x));
                    }
                }
            }
        }

        /// <summary>
        /// ｾﾙをｱｸﾃｨﾌﾞ化にすると、指定されたｾﾙにﾌｧｰｶｽを取る時に発生する
        /// </summary>
        /// <param name="columnIndex">必要ﾌｧｰｶｽされたｾﾙの列のｲﾝﾃﾞｯｸｽ</param>
        /// <param name="rowIndex">必要ﾌｧｰｶｽされたｾﾙの行のｲﾝﾃﾞｯｸｽ</param>
        /// <param name="setAnchorCellAddress">ｱﾝｶｰ・ｾﾙ座標の設定ﾌﾗｸﾞ</param>
        /// <param name="validateCurrentCell">現在のｾﾙ検証ﾌﾗｸﾞ</param>
        /// <param name="throughMouseClick">ﾏｳｽｸﾘｯｸ操作によるﾌﾗｸﾞ</param>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // Raised before any redirection, so it fires again for each recursive step and for the
            // final accepted move.
            OnCurrentCellAddressCore();

            // Indices outside the grid, such as -1, go straight to the base method without the
            // mouse-only handling.
            if (columnIndex < 0 || columnIndex > Columns.Count - 1 || rowIndex < 0 || rowIndex > Rows.Count - 1)
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }

            DataGridViewColumnMLang oGvColumnMLang = Columns[columnIndex] as DataGridViewColumnMLang;
            if (oGvColumnMLang != null && oGvColumnMLang.MouseAccessOnly && !throughMouseClick)
            {
                // A move counts as backward when the current cell lies right of or below the
                // target; otherwise, including when there is no current cell, it steps right. With
                // columns A, B (mouse-only) and C, Tab from A to B lands on C, and Shift+Tab from
                // C to B lands on A.
                if (CurrentCell != null && (CurrentCell.ColumnIndex > columnIndex || CurrentCell.RowIndex > rowIndex))
                {
                    if (columnIndex > 0)
                    {
                        // Each step retries the neighbouring cell through this same method, so a
                        // run of adjacent mouse-only columns is skipped one by one.
                        return SetCurrentCellAddressCore(columnIndex - 1, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                    }
                    if (rowIndex > 0)
                    {
                        // Stepping back past column 0 selects the previous row and continues from
                        // its last column.
                        Rows[rowIndex - 1].Selected = true;
                        return SetCurrentCellAddressCore(Columns.Count - 1, rowIndex - 1, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                    }
                    if (columnIndex == 0 && rowIndex == 0)
                    {
                        // At the very first cell, backward movement wraps to the last keyboard
                        // accessible cell of the last row with validation and anchor turned off.
                        for (int i = Columns.Count - 1; i >= 0; i--)
                        {
                            DataGridViewColumnMLang oLastColumn = Columns[i] as DataGridViewColumnMLang;
                            if (oLastColumn == null || !oLastColumn.MouseAccessOnly)
                            {
                                // The wrap turns off the anchor update and validation and passes
                                // throughMouseClick as false; the chosen column is not mouse-only,
                                // so it reaches the base call.
                                return SetCurrentCellAddressCore(i, Rows.Count - 1, false, false, false);
                            }
                        }
                    }
                }
                else
                {
                    if (columnIndex < Columns.Count - 1)
                    {
                        return SetCurrentCellAddressCore(columnIndex + 1, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                    }
                    if (rowIndex < Rows.Count - 1)
                    {
                        Rows[rowIndex + 1].Selected = true;
                        // Stepping forward past the last column selects the next row and continues
                        // from column 0.
                        return SetCurrentCellAddressCore(0, rowIndex + 1, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                    }
                    if (columnIndex == Columns.Count - 1 && rowIndex == Rows.Count - 1)
                    {
                        // At the very last cell, forward movement wraps to the first keyboard
                        // accessible cell and selects row 0.
                        Rows[0].Selected = true;
                        for (int i = 0; i < Columns.Count; i++)
                        {
                            DataGridViewColumnMLang oFirstColumn = Columns[i] as DataGridViewColumnMLang;
                            if (oFirstColumn == null || !oFirstColumn.MouseAccessOnly)
                            {
                                return SetCurrentCellAddressCore(i, 0, false, false, false);
                            }
                        }
                    }
                }

                // Reached only when a wrap finds no keyboard-accessible column; returning false
                // refuses the move without calling the base method.
                return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        private static class NativeMethods
        {
            /// <summary>
            /// Declares the Win32 PostMessage function from User32, used to post the click.
            /// </summary>
            [DllImport("User32.dll", EntryPoint = "PostMessage")]
            public static extern int PostMessage(IntPtr hWnd, int uMsg, int wParam, int lParam);
        }
    }

}
