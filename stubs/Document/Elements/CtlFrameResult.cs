// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Frame control showing a result grid
    /// </summary>
    public class CtlFrameResult : FrameControl
    {
        /// <summary>Constructor</summary>
        public CtlFrameResult(Frame oFrame) : base(oFrame)
        {
            DataGridView = new MLangNormalDataGridView();
            DataGridView.Dock = DockStyle.Fill;
            // The host's result grid: 14 columns (a mark column, then name, value and unit groups) that the frames fill.
            for (int nColumn = 0; nColumn < 14; nColumn++) DataGridView.Columns.Add("Column" + nColumn, "");
            Controls.Add(DataGridView);
        }

        /// <summary>Grid</summary>
        public MLangNormalDataGridView DataGridView { get; }
        /// <summary>Lines of the header info</summary>
        public int HeaderInfoLine { get; set; }
        /// <summary>Whether the grid is visible while drawn</summary>
        public bool IsDrawingVisible { get; set; }

        /// <summary>Before the grid is drawn: layout suspended</summary>
        public void DrawPreProcess()
        {
            SuspendLayout();
        }

        /// <summary>After the grid is drawn: layout resumed</summary>
        public void DrawAfterProcess()
        {
            ResumeLayout();
        }

        /// <summary>Fits the control to its frame</summary>
        public void FitDisplay()
        {
            if (Target != null) Size = Target.InnerSizePixel;
        }

        /// <summary>Shows or hides a column</summary>
        public void SetColumnVisible(int nColumn, bool tVisible)
        {
            System.Windows.Forms.Control oGrid = DataGridView;
            DataGridView oView = oGrid as DataGridView;
            if (oView != null && nColumn < oView.Columns.Count) oView.Columns[nColumn].Visible = tVisible;
        }

        /// <summary>Draws the outline of the grid</summary>
        public void DrawGridLine(MLangNormalDataGridView oGrid, int nLastRow, Graphics oGraphics, bool tFilled, bool tIsImageDraw)
        {
            if (nLastRow < 0) return;
            using (Pen oPen = new Pen(tFilled ? Color.Black : Color.Gray))
            {
                oGraphics.DrawRectangle(oPen, 0, 0, oGrid.Width - 1, oGrid.Height - 1);
            }
        }
    }
}
