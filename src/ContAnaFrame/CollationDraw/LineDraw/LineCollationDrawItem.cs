/*
 * Builds the data for a line-style collation view from a comparison result. Point index i maps to
 * X = i × pitch, and the design line lies at zero. Each valid deviation, scaled by DiffZoom,
 * becomes an interaction point and, subject to the NG-only and thin-out settings, a difference
 * segment from the axis. The lower and upper limits become the tolerance bands, and an invalid
 * point leaves a null gap in the interaction points.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw
{
    /// <summary>
    /// 線照合描画データアイテムのクラスです。
    /// </summary>
    public class LineCollationDrawItem :BaseCollationDrawItem
    {
        #region メンバ変数
        /// <summary>理論値</summary>
        private PointArray2d moDesignData = null;
        /// <summary>上限</summary>
        private PointArray2d moMaxBand = null;
        /// <summary>差分</summary>
        private IRPoint2d[]  moDiffLines = null;
        /// <summary>下限</summary>
        private PointArray2d moMinBand = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// 基準の座標範囲
        /// </summary>
        public override RectangleD DataBounds
        {
            get
            {
                // The bounds come from the manager's shared line-collation bounds, not from this
                // item's own data, so all line items use the same range.
                return Manager.FormDataManager.LineCollationAllDataBounds.DataBounds();
            }
        }

        /// <summary>
        /// 理論値
        /// </summary>
        public override IRPointArray2d DesignData { get { return moDesignData; } }
        /// <summary>
        /// 上限
        /// </summary>
        public override IRPointArray2d MaxBand { get { return moMaxBand; } }
        /// <summary>
        /// 差分
        /// </summary>
        public override IRPoint2d[] DiffLines() { return moDiffLines; }
        /// <summary>
        /// 下限
        /// </summary>
        public override IRPointArray2d MinBand { get { return moMinBand; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LineCollationDrawItem() { }
        #endregion

        #region メソッド

        #region InitDrawData
        /// <summary>
        /// 描画用データを初期化します。
        /// </summary>
        public override void InitDrawData()
        {
            List<Point2d> oDiffLine = new List<Point2d>();

            // 描画用データ作成
            IteractionPoints = new PointArray2d(ResultData.PointReturnDataList.Count);
            moMinBand = new PointArray2d(ResultData.PointReturnDataList.Count);
            moMaxBand = new PointArray2d(ResultData.PointReturnDataList.Count);
            moDesignData = new PointArray2d(ResultData.PointReturnDataList.Count);

            int iCnt = 0;
            int iTotalCount = ResultData.PointReturnDataList.Count;
            // The pitch depends on the total point count, and the int cast drops any fraction, so
            // a pitch of 2.7 gives X steps of 2.
            int iPitch = (int)Manager.FormDisplayCollationCond.GetRecalcDrawLinePitch(iTotalCount);
            for (int i = 0; i < ResultData.PointReturnDataList.Count; i++)
            {
                PointReturnData oPointReturnData = ResultData.PointReturnDataList[i];
                PointReturnData.E_Status eStatus = oPointReturnData.Status();
                // The design point lies on the axis at Y = 0; for example, index 5 with a pitch of
                // 2 is at X = 10.
                Point2d oDesignPoint2d = new Point2d((double)(i * iPitch), 0.0);

                // A copy is stored so that setting Z below does not move the stored design point.
                moDesignData[i] = new Point2d(oDesignPoint2d);

                if (eStatus != PointReturnData.E_Status.InvalidData)
                {
                    oDesignPoint2d.Z = oPointReturnData.Deviation;
                    // The deviation is scaled by DiffZoom for display: a deviation of 0.003 with a
                    // zoom of 1000 plots at 3.
                    IteractionPoints[i] = new Point2d(oDesignPoint2d.X, oDesignPoint2d.Z * DisplayCond.DiffZoom);

                    // This reduces to "the NG-only setting is off, or the point is NG"; iCnt
                    // counts only the points that pass.
                    if (!DisplayCond.NGOnlyDisplay || (DisplayCond.NGOnlyDisplay && (eStatus == PointReturnData.E_Status.NgData)))//NGのみ表示がオンでNG
                    {
                        // Only every ThinOut-th point that passes draws a segment: with ThinOut 3,
                        // passing points 0, 3 and 6 draw. ThinOut must be at least 1, since 0
                        // fails the modulo.
                        if ((iCnt % DisplayCond.ThinOut) == 0)//間引き点がある場合
                        {
                            // Segments are stored as consecutive pairs, an axis point followed by
                            // the scaled deviation point, so the array always has an even length.
                            oDiffLine.Add(new Point2d((double)(i * iPitch), 0));
                            oDiffLine.Add(new Point2d(oDesignPoint2d.X, oDesignPoint2d.Z * DisplayCond.DiffZoom));
                        }
                        iCnt++;
                    }
                }
                else//測定不可点がある場合
                {
                    // The null splits the interaction points into separate runs in
                    // IteractionDrawPoints.
                    IteractionPoints[i] = null;
                }

                // The bands are built for every index, including invalid points, so they stay
                // continuous.
                moMinBand[i] = new Point2d((double)(i * iPitch), ResultData.PointReturnDataList[i].LowerLimit * DisplayCond.DiffZoom);
                moMaxBand[i] = new Point2d((double)(i * iPitch), ResultData.PointReturnDataList[i].UpperLimit * DisplayCond.DiffZoom);
            }

            moDiffLines = oDiffLine.ToArray();
        }
        #endregion

        #region DeleteData
        /// <summary>
        /// 再描画時にデータを削除します
        /// </summary>
        internal override void DeleteData()
        {
            // The base clears the result and the interaction points, and this override also drops
            // the band, design and difference data.
            base.DeleteData();
            moDesignData = null;
            moMaxBand = null;
            moMinBand = null;
            moDiffLines = null; 
        }
        #endregion
        #endregion
    }
}
