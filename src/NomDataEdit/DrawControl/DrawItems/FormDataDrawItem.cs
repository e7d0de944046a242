/*
 * Holds a point series, draws it as a solid black curve of width 2, and keeps the X–Z bounding
 * rectangle of those points. The Points setter raises the update flag that CheckUpdates reports.
 * Only a Draw with points present lowers that flag again, so after the points are set to null a
 * redraw keeps being requested.
 */
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// フォームデータの描画アイテム
    /// </summary>
    public class FormDataDrawItem : IDrawItem
    {
        #region Members
        private IRPointArray2d moPoints;
        private RectangleD moDataBounds = new RectangleD();
        private bool mtUpdated;
        #endregion

        /// <summary>
        /// 固定頂点座標をセットする
        /// </summary>
        internal IRPointArray2d Points
        {
            set
            {
                if (value != null)
                {
                    moPoints = PointArray2d.FromToPoint(value, 0, value.Length() - 1);

                    var xMmAve = new MaxMinAverage();
                    var zMmAve = new MaxMinAverage();

                    for (int i = 0; i < moPoints.Length(); i++)
                    {
                        xMmAve.SetData(moPoints[i].X);
                        zMmAve.SetData(moPoints[i].Z);
                    }

                    // The X and Z extremes become the rectangle: points (1,4), (3,2) and (6,5)
                    // give X 1, Y 2, Width 5 and Height 3. When null is set, the rectangle keeps
                    // its last values.
                    moDataBounds.X = xMmAve.Min();
                    moDataBounds.Y = zMmAve.Min();
                    moDataBounds.Width = xMmAve.Max() - moDataBounds.X;
                    moDataBounds.Height = zMmAve.Max() - moDataBounds.Y;
                }
                else
                {
                    moPoints = null;
                }

                mtUpdated = true;
            }
        }

        internal FormDataDrawItem()
        {
        }

        #region IDrawItem メンバー
        public void Draw(IDrawControl oContext)
        {
            if (moPoints != null)
            {
                oContext.DrawCurve(moPoints, Color.Black, 2.0f, System.Drawing.Drawing2D.DashStyle.Solid);

                mtUpdated = false;
            }
        }

        public bool CheckUpdates()
        {
            return mtUpdated;
        }

        #endregion

        #region properties
        public RectangleD DataBounds { get { return moDataBounds; } }
        #endregion
    }
}
