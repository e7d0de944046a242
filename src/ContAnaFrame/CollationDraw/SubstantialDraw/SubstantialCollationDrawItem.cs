/*
 * Builds the drawing data for substantial collation from the result's PointReturnDataList.
 * InitDrawData makes, for every point, a deviation point and lower and upper band points, all
 * scaled by DiffZoom. It also makes a flat list of diff-line pairs, filtered by the NG-only
 * setting and thinned out by ThinOut. Design data and bounds come from the form data manager.
 * MaxBand, MinBand and DiffLines return null until InitDrawData runs and again after DeleteData.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw
{
    /// <summary>
    /// 実体照合描画項目
    /// </summary>
    public class SubstantialCollationDrawItem : BaseCollationDrawItem
    {
        #region --------- メンバ変数宣言 ---------

        /// <summary>上限値</summary>
        private PointArray2d moMaxBand;

        /// <summary>差分ライン</summary>
        private IRPoint2d[] moDiffLines;
        
        /// <summary>下限値</summary>
        private PointArray2d moMinBand;

        #endregion
        #region -------------------- プロパティ -------------------        

        /// <summary>
        /// 設計ポイント座標
        /// </summary>
        public override IRPointArray2d DesignData
        {
            get                
            {
                // Design points are read in collation coordinate mode with index 0, not from the
                // result data.
                return this.Manager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.Collation, 0);
            }
        }

        /// <summary>
        /// データ範囲
        /// </summary>
        public override RectangleD DataBounds
        {
            // Bounds cover all data of the substantial collation as the form data manager holds
            // them, not just this item's points.
            get { return this.Manager.FormDataManager.SubstantialCollationAllDataBounds.DataBounds(); }
        }

        #region 上下限値・差分
        /// <summary>
        /// 演算済みの上限値
        /// </summary>
        public override IRPointArray2d MaxBand
        {
            get
            {
                // Same length and order as PointReturnDataList after InitDrawData.
                return this.moMaxBand;
            }
        }

        /// <summary>
        /// 演算済みの差分ポイント座標
        /// </summary>
        /// <returns>差分ポイント座標</returns>
        public override IRPoint2d[] DiffLines()
        {
            // Read in pairs: even indexes hold the calculated point and the next odd index holds
            // its scaled deviation point.
            return this.moDiffLines;
        }        

        /// <summary>
        /// 演算済みの下限値
        /// </summary>
        public override IRPointArray2d MinBand
        {
            get
            {
                return this.moMinBand;
            }
        } 
        #endregion
        
        #endregion
        #region -------------------- コンストラクタ --------------------        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SubstantialCollationDrawItem()
          : base()
        {
        }

        #endregion
        #region -------------------- public メソッド --------------------       

        /// <summary>
        /// 描画データを初期化する
        /// </summary>
        public override void InitDrawData()
        {            
            // 差分ポイント座標
            List<IRPoint2d> loDiffLine = new List<IRPoint2d>();
            // Deviation points and both bands are sized to the result count, so index i in each
            // refers to the same result point.
            this.IteractionPoints = new PointArray2d(this.ResultData.PointReturnDataList.Count);
            // 上下限値
            this.moMinBand = new PointArray2d(this.ResultData.PointReturnDataList.Count);
            this.moMaxBand = new PointArray2d(this.ResultData.PointReturnDataList.Count);
            
            // Counts only points that pass the NG filter, so thinning applies to the displayed
            // sequence and not to all points.
            int iCountDispDiffLine = 0;
            for (int iRetCounter = 0; iRetCounter < this.ResultData.PointReturnDataList.Count; iRetCounter++)
            {
                PointReturnData oPointReturnData = this.ResultData.PointReturnDataList[iRetCounter];
                // 未使用以外を処理する
                PointReturnData.E_Status tStatus = oPointReturnData.Status();
                // Unused points get a null deviation slot and no diff line, but their band points
                // below are still computed.
                if (tStatus != PointReturnData.E_Status.Unused)
                {
                    // The deviation point is scaled by the current DiffZoom and stored at the same
                    // index as its source point.
                    IRPoint2d loDiffPoint = oPointReturnData.DeviationPoint(this.DisplayCond.DiffZoom);
                    this.IteractionPoints[iRetCounter] = loDiffPoint;

                    // Same as showing every point unless NG-only is set, in which case only points
                    // with NG status pass.
                    if (!this.DisplayCond.NGOnlyDisplay || (this.DisplayCond.NGOnlyDisplay && tStatus == PointReturnData.E_Status.NG))
                    {                      
                        // 間引く数毎に座標を入れる
                        if (iCountDispDiffLine % this.DisplayCond.ThinOut == 0)
                        {
                            // 取得した実算ポイントを格納
                            loDiffLine.Add((IRPoint2d)oPointReturnData.PointData);
                            // 取得した差分ポイントを格納
                            loDiffLine.Add(loDiffPoint);
                        }

                        // Counts every shown point even when no line is added. With ThinOut 3,
                        // counters 0, 3 and 6 add pairs, so the 1st, 4th and 7th shown points get
                        // lines.
                        iCountDispDiffLine++;
                    }
                }
                else
                {
                    // Keeps the index matching the result list, so code that reads these points
                    // must allow for nulls.
                    this.IteractionPoints[iRetCounter] = null;
                }
                
                // 上下限値作成処理
                this.moMinBand[iRetCounter] = oPointReturnData.LowerPoint(this.DisplayCond.DiffZoom);
                // Bands are filled for every index, Unused or not, with the same zoom as the
                // deviation points.
                this.moMaxBand[iRetCounter] = oPointReturnData.UpperPoint(this.DisplayCond.DiffZoom); 
            }
            // Each diff line adds two points, so the array length is twice the number of lines
            // drawn.
            this.moDiffLines = loDiffLine.ToArray();
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        internal override void DeleteData()
        {
            // 基底クラス削除処理呼出
            base.DeleteData();

            // 削除処理
            this.moMaxBand = null; 
            // Cleared after the base cleanup, so the getters return null until InitDrawData runs
            // again.
            this.moMinBand = null; 
            // DiffLines() returns null from here on, not an empty array.
            this.moDiffLines = null; 
        }
        #endregion
    }
}
