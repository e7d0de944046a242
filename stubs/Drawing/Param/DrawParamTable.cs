// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Brasanor.Selrazo.Tims.Drawing.Param
{
    /// <summary>
    /// Draws a parameter table (a title row and data rows, in columns) into a bitmap of the table's area.
    /// </summary>
    public partial class DrawParamTable : IDisposable
    {
        #region Fields

        private Rectangle moArea;
        private Bitmap moImage = new Bitmap(1, 1);
        private bool mtLimitRows = true;
        private List<float> moPositions = new List<float> { 0f };
        private ParamTableData moData;
        private float mfTitleBottom;
        private int miCanDrawCount = -1;

        #endregion

        #region Methods

        /// <summary>
        /// Sets the table's area for a canvas; tLimitRows keeps the rows to those that fit the area's height.
        /// </summary>
        public void SetSize(Graphics oGraphics, Rectangle oArea, bool tLimitRows)
        {
            this.moArea = oArea;
            this.mtLimitRows = tLimitRows;
            this.mfTitleBottom = 0f;
            this.moImage.Dispose();
            this.moImage = new Bitmap(Math.Max(oArea.Width, 1), Math.Max(oArea.Height, 1));
            this.moImage.SetResolution(oGraphics.DpiX, oGraphics.DpiY);
        }

        /// <summary>
        /// Sets each column's start as a fraction of the table's width.
        /// </summary>
        public void SetPositionsList(List<float> oPositions)
        {
            this.moPositions = new List<float>(oPositions);
        }

        /// <summary>
        /// Draws the title rows at the top, with a line under them.
        /// </summary>
        public void DrawParamListTitle(ParamTableData oTitle)
        {
            this.mfTitleBottom = this.DrawRows(oTitle, 0, oTitle.Value.GetLength(0), 0f);
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            using (Pen loPen = new Pen(oTitle.Color))
            {
                loGraphics.DrawLine(loPen, 0f, this.mfTitleBottom, this.moImage.Width, this.mfTitleBottom);
            }
        }

        /// <summary>
        /// Replaces the data rows.
        /// </summary>
        public void UpdateParamsData(ParamTableData oData)
        {
            this.moData = oData;
        }

        /// <summary>
        /// Draws the data rows under the title from a first row, as many as fit (or as the table was made for).
        /// </summary>
        public void DrawParamsData(int iTopRow)
        {
            if (this.moData == null)
            {
                return;
            }
            int liTop = Math.Max(iTopRow, 0);
            int liCount = this.moData.Value.GetLength(0) - liTop;
            if (this.miCanDrawCount >= 0)
            {
                liCount = Math.Min(liCount, this.miCanDrawCount);
            }
            else if (this.mtLimitRows)
            {
                float lfRowHeight = this.moData.Font.GetHeight(this.moImage.VerticalResolution);
                this.miCanDrawCount = Math.Max((int)((this.moImage.Height - this.mfTitleBottom) / lfRowHeight), 0);
                liCount = Math.Min(liCount, this.miCanDrawCount);
            }
            this.DrawRows(this.moData, liTop, liCount, this.mfTitleBottom);
        }

        /// <summary>
        /// A new table that draws as many data rows as this one.
        /// </summary>
        public DrawParamTable MakeObjectSameCanDrawCount()
        {
            DrawParamTable loTable = new DrawParamTable();
            loTable.miCanDrawCount = this.miCanDrawCount;
            return loTable;
        }

        /// <summary>
        /// Draws the table's bitmap at its area.
        /// </summary>
        public void DrawImage(Graphics oGraphics, ImageAttributes oAttributes)
        {
            oGraphics.DrawImage(this.moImage, this.moArea, 0, 0, this.moImage.Width, this.moImage.Height, GraphicsUnit.Pixel, oAttributes);
        }

        /// <summary>
        /// Frees the bitmap.
        /// </summary>
        public void Dispose()
        {
            this.moImage.Dispose();
        }

        private float DrawRows(ParamTableData oData, int iFirst, int iCount, float fTop)
        {
            float lfRowHeight = oData.Font.GetHeight(this.moImage.VerticalResolution);
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            using (Brush loBrush = new SolidBrush(oData.Color))
            {
                for (int liRow = iFirst; liRow < iFirst + iCount; liRow++)
                {
                    for (int liCol = 0; liCol < oData.Value.GetLength(1) && liCol < this.moPositions.Count; liCol++)
                    {
                        loGraphics.DrawString(oData.Value[liRow, liCol] ?? string.Empty, oData.Font, loBrush, this.moPositions[liCol] * this.moImage.Width, fTop);
                    }
                    fTop += lfRowHeight;
                }
            }
            return fTop;
        }

        #endregion
    }
}
