/*
 * Builds and draws a pair of guide curves around each segment of the nominal data. Every point is
 * pushed along a direction chosen by the segment's collation setting, once by the upper and once
 * by the lower tolerance, and both are multiplied by the guide's display zoom. UpdateDrawData
 * stores the data and rebuilds the curves. Draw records the visibility and zoom it drew with, and
 * CheckUpdates rebuilds the curves and asks for a redraw when either has changed since. Curves are
 * rebuilt only while the guide is visible and data is present; otherwise the previous arrays are
 * kept, and Draw's own visibility check hides them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// 底面付き必要最低包絡線ガイドの描画アイテム
    /// </summary>
    internal class PermissionLineDrawItem : IDrawItem
    {
        #region Member
        private NominalData moNomData;
        private NomEditDisplayCond moCondRef;
        /// <summary>
        /// These start at zero and false, so before any Draw a visible guide or a non-zero zoom
        /// makes CheckUpdates return true.
        /// </summary>
        private double mdLastZoom;
        private bool mtLastVisible;
        /// <summary>
        /// Parallel arrays with one curve per segment, in the order the segments are enumerated;
        /// index i of both belongs to the same segment.
        /// </summary>
        private PointArray2d[] moUpper;
        private PointArray2d[] moLower;
        #endregion

        #region Methods
        public PermissionLineDrawItem(NomEditDisplayCond oCond)
        {
            moCondRef = oCond;
        }

        /// <summary>
        /// 点群のデータを送る NominalDataEditor VisualizedMode時のフォームデータ転送で使用する
        /// </summary>
        /// <param name="oData"></param>
        public void UpdateDrawData(NominalData oData)
        {
            moNomData = oData;
            RecreateDrawData();
        }

        private void RecreateDrawData()
        {
            if (null != moNomData && moCondRef.PermissionLineCond.IsPermissionLineVisible)
            {
                moUpper = new PointArray2d[moNomData.Segments.Count];
                moLower = new PointArray2d[moNomData.Segments.Count];

                var iIdx = 0;
                foreach (var oSeg in moNomData.Segments)
                {
                    // Each curve gets one point per index from StartIndex to EndIndex inclusive,
                    // so a segment from 5 to 9 gets five points, stored at 0 to 4.
                    moUpper[iIdx] = new PointArray2d(oSeg.EndIndex - oSeg.StartIndex + 1);
                    moLower[iIdx] = new PointArray2d(oSeg.EndIndex - oSeg.StartIndex + 1);

                    for (var iPt = oSeg.StartIndex; iPt <= oSeg.EndIndex; ++iPt)
                    {
                        // ベクトルを作る
                        Vector2d oDir = SerializableVector2d.Vector2dXAxis();
                        switch (oSeg.CollationCond.CollationDirCond.Type)
                        {
                            case CollationDirCond.E_CollationDirType.NormalDir:
                                oDir = new Vector2d(moNomData.PointData[iPt].EvalDirection);
                                break;
                            case CollationDirCond.E_CollationDirType.VectorDir:
                                // The point's own position is used as the direction. It is
                                // normalized unless JudgeConstant treats its length as zero; in
                                // that case it is left as it is, and both guide points land on or
                                // next to the point.
                                oDir = new Vector2d(moNomData.PointList[iPt].X, moNomData.PointList[iPt].Z); // 原点(イコール基準)からのベクトル
                                if (!JudgeConstant.IsZero(oDir.Length()))
                                {
                                    oDir.Normalize();
                                }
                                break;
                            case CollationDirCond.E_CollationDirType.ZaxisDir:
                                oDir = SerializableVector2d.Vector2dZAxis();
                                break;
                        }
                        IRVector2d oIRDir = new Vector2d(oDir); // 同じベクトルを使いたいのでスケーリング前に保存しておく

                        // 向きのベクトルにスケーリング値を乗じてスケーリング 拡大用ベクトル
                        oDir.Scale(oSeg.CollationCond.CollationDirCond.Upper * moCondRef.PermissionLineCond.PermissionLineZoom);

                        // 始点、向きのベクトルから点Aを作る
                        moUpper[iIdx][iPt - oSeg.StartIndex] = new Point2d(
                            moNomData.PointList[iPt].X + oDir.X,
                            moNomData.PointList[iPt].Z + oDir.Z
                            );

                        // 元のベクトルをセット
                        oDir.X = oIRDir.X;
                        oDir.Z = oIRDir.Z;

                        // ベクトルにスケーリング値を乗じてスケーリング 縮小用ベクトル
                        oDir.Scale(oSeg.CollationCond.CollationDirCond.Lower * moCondRef.PermissionLineCond.PermissionLineZoom);

                        // 始点、向きのベクトルから点Bを作る
                        moLower[iIdx][iPt - oSeg.StartIndex] = new Point2d(
                            moNomData.PointList[iPt].X + oDir.X,
                            moNomData.PointList[iPt].Z + oDir.Z
                            );
                    }

                    ++iIdx;
                }

            }
        }

        public void Draw(IDrawControl oContext)
        {
            // Recording these before drawing makes them the values CheckUpdates compares against,
            // even when nothing is drawn because the guide is hidden.
            mtLastVisible = moCondRef.PermissionLineCond.IsPermissionLineVisible;
            mdLastZoom = moCondRef.PermissionLineCond.PermissionLineZoom;

            if (moCondRef.PermissionLineCond.IsPermissionLineVisible && moUpper != null)
            {
                for (int i = 0; i < moUpper.Length; i++)
                {
                    oContext.DrawCurve(moUpper[i], Color.Blue, 1.0f, DashStyle.Dash);
                    oContext.DrawCurve(moLower[i], Color.Red, 1.0f, DashStyle.Dash);
                }
            }
        }

        public bool CheckUpdates()
        {
            if (mtLastVisible != moCondRef.PermissionLineCond.IsPermissionLineVisible)
            {
                // 表示する必要がある時だけ作っておく
                RecreateDrawData();

                return true;
            }

            // A change of zoom alters the point positions, so that case also rebuilds the
            // data before the redraw.
            if (mdLastZoom != moCondRef.PermissionLineCond.PermissionLineZoom)
            {
                // 表示する必要がある時だけ作っておく
                RecreateDrawData();

                return true;
            }

            return false;
        }

        #endregion
    } // end PermissionLineDrawItem
}
