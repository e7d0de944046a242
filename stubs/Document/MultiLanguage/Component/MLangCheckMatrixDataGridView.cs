// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.MultiLanguage.Component
{
    /// <summary>
    /// Grid whose cells are checked against a most-characters limit
    /// </summary>
    public class MLangCheckMatrixDataGridView : DataGridView
    {
        /// <summary>Most characters by row and column</summary>
        private int[][] mnMaxInput = new int[0][];

        /// <summary>Whether the vertical scroll is enabled</summary>
        public bool VerticalDtpEnabled { get; set; } = true;

        /// <summary>Whether a cell exceeds its limit</summary>
        public bool IsError
        {
            get
            {
                for (int nRow = 0; nRow < RowCount && nRow < mnMaxInput.Length; nRow++)
                {
                    for (int nCol = 0; nCol < ColumnCount && nCol < mnMaxInput[nRow].Length; nCol++)
                    {
                        string sText = Rows[nRow].Cells[nCol].Value as string;
                        if (sText != null && sText.Length > mnMaxInput[nRow][nCol]) return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Sets the most characters by row and column</summary>
        public void InitData(int[][] nMaxInput)
        {
            mnMaxInput = nMaxInput;
        }
    }
}
