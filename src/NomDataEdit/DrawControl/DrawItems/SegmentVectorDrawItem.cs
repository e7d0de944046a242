/*
 * Keeps a list of base points with matching direction vectors and draws each one as a blue star
 * with a blue open-arrow line along its vector. SetDrawData replaces the lists and raises the
 * modified flag, and Draw lowers it. CheckUpdates therefore asks for a redraw until the new data
 * has been drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// Point&Vectorの描画ユニット
    /// </summary>
    internal class SegmentVectorDrawItem : IDrawItem
    {
        #region Member
        private bool mtModified;

        private List<IRPoint2d> moBasePoints = new List<IRPoint2d>();
        private List<IRVector2d> moVectors = new List<IRVector2d>();
        #endregion

        #region Methods
        public SegmentVectorDrawItem()
        {
            mtModified = true;
        }

        /// <summary>
        /// 描画するデータをセットする
        /// </summary>
        /// <param name="oPoints">Vectorの開始座標</param>
        /// <param name="oVectors">描画するVector</param>
        public void SetDrawData(IRPointArray2d oPoints, IRVector2d[] oVectors)
        {
            moBasePoints.Clear();
            moVectors.Clear();

            // The flag is raised before the null checks, so passing null still empties the display
            // on the next redraw.
            mtModified = true;

            if (oPoints == null || oVectors == null)
            {
                return;
            }

            var iLength = 0;
            // The point and vector counts must match; with 5 points and 4 vectors, nothing is
            // stored.
            if (oPoints.Length() == oVectors.Length)
            {
                iLength = oVectors.Length;
            }

            for (int i = 0; i < iLength; i++)
            {
                moBasePoints.Add(new Point2d(oPoints[i]));
                moVectors.Add(new Vector2d(oVectors[i]));
            }
        }

        // vector描画
        public void Draw(IDrawControl oContext)
        {
            for (int i = 0; i < moBasePoints.Count; i++)
            {
                var tPt = new Point2d(moBasePoints[i]);
                var tVec = new Vector2d(moVectors[i]);
                // Only the vector's direction is kept. The arrow end is placed 1/zoom data units
                // from the base, using the larger of the two zooms, so a zoom of 4 gives 0.25.
                tVec.Normalize();
                tVec.Scale(1.0 / Math.Max(oContext.VZoom, oContext.HZoom)); // 画面表示でだいたい20ピクセルくらい
                tPt.X += tVec.X;
                tPt.Z += tVec.Z;

                oContext.DrawDot(moBasePoints[i], Color.Blue, E_DotType.Star);

                oContext.DrawShiftedLine(moBasePoints[i], 0, tPt, 20,
                    Color.Blue, 1.5f, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.OPEN);
            }

            mtModified = false;
        }

        public bool CheckUpdates()
        {
            return mtModified;
        }
        #endregion

    } // end SegmentVectorDrawItem
}
