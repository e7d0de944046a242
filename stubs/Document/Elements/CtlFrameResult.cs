// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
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
        /// <summary>Whether the control is shown (its own state)</summary>
        private bool mtShown;
        /// <summary>Whether the control is shown for the drawing only</summary>
        private bool mtIsDrawingVisible;
        /// <summary>Whether the control was shown before the drawing showed it</summary>
        private bool mtShownBeforeDrawing;

        /// <summary>Constructor</summary>
        public CtlFrameResult(Frame oFrame) : base(oFrame)
        {
            DataGridView = new MLangNormalDataGridView();
            DataGridView.Dock = DockStyle.Fill;
            // The host's result grid: 14 columns (a mark column, then name, value and unit groups) that the frames fill
            // with all their rows, titles included; it shows once a frame draws into it (a list frame paints the control).
            DataGridView.AllowUserToAddRows = DataGridView.RowHeadersVisible = DataGridView.ColumnHeadersVisible = DataGridView.Visible = false;
            for (int nColumn = 0; nColumn < 14; nColumn++) DataGridView.Columns.Add("Column" + nColumn, "");
            Controls.Add(DataGridView);
        }

        /// <summary>Grid</summary>
        public MLangNormalDataGridView DataGridView { get; }
        /// <summary>Lines of the header info</summary>
        public int HeaderInfoLine { get; set; }
        /// <summary>Whether the control is shown for the drawing only: hiding it afterwards gives back the state it had before</summary>
        public bool IsDrawingVisible
        {
            get { return mtIsDrawingVisible; }
            set
            {
                if (value && !mtIsDrawingVisible) mtShownBeforeDrawing = mtShown;
                mtIsDrawingVisible = value;
            }
        }

        /// <summary>Shows or hides the control; while shown for the drawing only, it keeps the state it had before (a show then would blank the page under it)</summary>
        protected override void SetVisibleCore(bool tValue)
        {
            mtShown = mtIsDrawingVisible ? mtShownBeforeDrawing : tValue;
            base.SetVisibleCore(mtShown);
        }

        /// <summary>Before the grid is drawn: grid shown (laid out over the control), layout suspended</summary>
        public void DrawPreProcess()
        {
            DataGridView.Visible = true;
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

        /// <summary>Paints the frame's list: the host hands the paint to the frame (its OnPaintCtlFrameResult)</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Target?.GetType().GetMethod("OnPaintCtlFrameResult", new[] { typeof(Graphics) })?.Invoke(Target, new object[] { e.Graphics });
        }

        /// <summary>Draws a row of the grid (the last one added) with its texts and, when the grid shows lines, its cell borders; a cell whose Tag is a column index spans to that column</summary>
        public void DrawGridLine(MLangNormalDataGridView oGrid, int nLastRow, Graphics oGraphics, bool tFilled, bool tIsImageDraw)
        {
            if (nLastRow < 0) return;
            DataGridViewRow oRow = oGrid.Rows[nLastRow];
            int nTop = 0;
            for (int nRow = 0; nRow < nLastRow; nRow++) nTop += oGrid.Rows[nRow].Height;
            int nLeft = 0;
            for (int nColumn = 0; nColumn < oGrid.Columns.Count; nColumn++)
            {
                if (!oGrid.Columns[nColumn].Visible) continue;
                DataGridViewCell oCell = oRow.Cells[nColumn];
                int nLast = oCell.Tag is int ? Math.Min(Math.Max(nColumn, (int)oCell.Tag), oGrid.Columns.Count - 1) : nColumn;
                int nWidth = 0;
                for (int nSpan = nColumn; nSpan <= nLast; nSpan++) if (oGrid.Columns[nSpan].Visible) nWidth += oGrid.Columns[nSpan].Width;
                Rectangle oRect = new Rectangle(nLeft, nTop, nWidth, oRow.Height);
                DataGridViewCellStyle oStyle = oCell.InheritedStyle;
                string sAlignment = oStyle.Alignment.ToString();
                using (StringFormat oFormat = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (Brush oBrush = new SolidBrush(oStyle.ForeColor.IsEmpty ? oGrid.ForeColor : oStyle.ForeColor))
                {
                    oFormat.Alignment = sAlignment.EndsWith("Right") ? StringAlignment.Far : sAlignment.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near;
                    oGraphics.DrawString(Convert.ToString(oCell.Value), oStyle.Font ?? oGrid.Font, oBrush, oRect, oFormat);
                }
                if (oGrid.CellBorderStyle != DataGridViewCellBorderStyle.None)
                {
                    using (Pen oPen = new Pen(oGrid.GridColor)) oGraphics.DrawRectangle(oPen, oRect.X, oRect.Y, oRect.Width - 1, oRect.Height - 1);
                }
                nLeft += nWidth;
                nColumn = nLast;
            }
        }
    }
}
