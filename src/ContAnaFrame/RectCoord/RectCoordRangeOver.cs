/*
 * Finds the contour measurement points that lie where the surface measurement went out of range,
 * and returns the matching points of a second coordinate data set. Surface points whose absolute Z
 * exceeds MeasRange are grouped into X intervals, padded by one neighbouring point on each side.
 * The first-coordinate contour points are mapped back out of the automatic coordinate system and
 * walked once against those intervals to collect indices. The same indices are then read from the
 * second-coordinate points. The interval list is built fresh on each call and is consumed while
 * the indices are collected.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord
{
    /// <summary>
    /// 測定圧子測定点等高線図範囲外データ作成
    /// </summary>
    internal class RectCoordRangeOver
    {
        /// <summary>
        /// Logger keyed to this class's type, used here for Debug traces.
        /// </summary>
        private static readonly TimsLogger moTimsLog =
            TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region データ構造
        /// <summary>
        /// 範囲外の開始終了を記憶する。
        /// </summary>
        private class RangeOverScope
        {
            private double mdStart;
            private double mdEnd;
            private bool mtIsFirstPoint;
            private bool mtIsLastPoint;

            internal RangeOverScope(double dStart, double dEnd)
            {
                mdStart = dStart;
                mdEnd = dEnd;
            }

            internal double Start
            {
                get { return mdStart; }
            }

            internal double End
            {
                get { return mdEnd; }
            }

            /// <summary>
            /// Set when the interval begins at surface index 0. MakeRangeOverIndexList then takes
            /// every contour index from 0 up to the first point inside, and clears the flag.
            /// </summary>
            internal bool IsFirstPoint
            {
                get { return mtIsFirstPoint; }
                set { mtIsFirstPoint = value; }
            }

            /// <summary>
            /// Set only on an interval still open at the last surface point. MakeRangeOverIndexList
            /// never drops such an interval, and takes every contour index from the first point
            /// past Start to the end.
            /// </summary>
            internal bool IsLastPoint
            {
                get { return mtIsLastPoint; }
                set { mtIsLastPoint = value; }
            }
        }
        #endregion

        #region コンストラクタ
        internal RectCoordRangeOver()
        {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 等高線データ範囲外データを作成する
        /// </summary>
        /// <param name="oFormDataContAna">データ（参照先：計測結果データ）</param>
        /// <param name="oContFirstCoordPointData">等高線測定点1座標データ　投影点</param>
        /// <param name="oContSecCoordPointData">等高線測定点2座標データ</param>
        /// <returns>等高線データ範囲外データ</returns>
        internal IRPointArray2d MakeDualRangeOverData(
            FormDataContAna oFormDataContAna,
            IRPointArray2d oContFirstCoordPointData,
            IRPointArray2d oContSecCoordPointData
            )
        {
            moTimsLog.Debug("MakeRangeOverData (S) ---------------");

            // Empty when the form data has no surface parent, and then no index is collected and
            // no point is added.
            List<RangeOverScope> oRangeOverScopeList = MakeRangeOverScope(oFormDataContAna);

            moTimsLog.Debug("ContMeasurePointData:" + oContFirstCoordPointData.Length());
            moTimsLog.Debug("RangeOverScopeCount:" + oRangeOverScopeList.Count);

            //測定要素逆補正処理
            IRPointArray2d dContFirstCoordPointData = ReverseAutoCoord(
                oFormDataContAna.AutoCoordSysInfo,
                oContFirstCoordPointData
                );

            //等高線データ範囲外インデックスリスト作成
            List<int> oRangeOverIndexList = MakeRangeOverIndexList(
                oRangeOverScopeList,
                dContFirstCoordPointData
                );

            //等高線データ範囲外点リスト作成
            IRPointArray2d oRangeOverPoint = MakeRangeOverPoint(
                oRangeOverIndexList,
                oContSecCoordPointData
                );

            moTimsLog.Debug("MakeRangeOverData (E) ---------------");

            // Indices come from the first-coordinate data but are read from the second, so both
            // arrays must list the same points in the same order. The second array must also be at
            // least as long as the first.
            return oRangeOverPoint;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 範囲外の範囲を作成する。
        /// </summary>
        private List<RangeOverScope> MakeRangeOverScope(FormDataContAna oFormDataContAna)
        {
            List<RangeOverScope> oRangeOverScopeList = new List<RangeOverScope>();

            //表面形状測定点データ取得
            IRPointArray2d oMeasurePointData = SurfMeasPointData(oFormDataContAna);
            if (oMeasurePointData == null)
            {
                return oRangeOverScopeList;
            }
            moTimsLog.Debug("SurfMeasurePointData:" + oMeasurePointData.Length());

            // MeasRange is the bound on the absolute Z of a surface point.
            double dMeasRange = oFormDataContAna.MeasureData.MeasDataInfo.MeasRange;

            bool tIsScope = false;
            int iStart = 0;
            int iEnd = 0;
            for (int iIdx = 0; iIdx < oMeasurePointData.Length(); iIdx++)
            {
                // Example with MeasRange 1.0 and Z values 0.2, 1.5, 1.8, 0.3, 0.1: index 1 opens a
                // run with iStart 0, and index 2 keeps it open. Index 3 closes it with iEnd 3,
                // giving an interval from X[0] to X[3] that is flagged IsFirstPoint because iStart
                // is 0.
                if (JudgeConstant.IsGreaterThan(Math.Abs(oMeasurePointData[iIdx].Z), dMeasRange))
                {
                    if (!tIsScope)
                    {
                        tIsScope = true;
                        // The run starts one point before the first out-of-range point, clamped to
                        // 0 when index 0 itself is out of range.
                        iStart = iIdx - 1;
                        if (iStart < 0)
                        {
                            iStart = 0;
                        }
                    }
                }
                else
                {
                    if (tIsScope)
                    {
                        if (tIsScope)
                        {
                            tIsScope = false;
                            iEnd = iIdx;

                            RangeOverScope oRangeOverScope = new RangeOverScope(
                                oMeasurePointData[iStart].X,
                                oMeasurePointData[iEnd].X
                                );

                            // Any run whose padded start is 0 is flagged, including one that opens
                            // at index 1.
                            if (iStart == 0)
                            {
                                oRangeOverScope.IsFirstPoint = true;
                            }

                            oRangeOverScopeList.Add(oRangeOverScope);
                        }
                    }
                }
            }

            //最終点まで到達した場合は最終点をセットする。
            if (tIsScope)
            {
                // A run still open after the loop ends at the last surface point and is flagged
                // IsLastPoint; IsFirstPoint is not set on this path.
                iEnd = oMeasurePointData.Length() - 1;
                RangeOverScope oRangeOverScope = new RangeOverScope(
                    oMeasurePointData[iStart].X,
                    oMeasurePointData[iEnd].X
                    );
                oRangeOverScope.IsLastPoint = true;
                oRangeOverScopeList.Add(oRangeOverScope);
            }

            return oRangeOverScopeList;
        }

        /// <summary>
        /// 表面形状測定点データ取得
        /// </summary>
        private IRPointArray2d SurfMeasPointData(FormDataContAna oFormDataContAna)
        {
            // Form data that is not an IChildFormData yields null, which MakeRangeOverScope turns
            // into an empty interval list.
            IChildFormData oChild = oFormDataContAna as IChildFormData;
            if (oChild == null)
            {
                return null;
            }

            return oChild.DualParentFormData.MeasDataSurf.MeasurePointData;
        }

        /// <summary>
        /// 優先制座標 → 第一座標にする変換。
        /// </summary>
        private IRPointArray2d ReverseAutoCoord(
            AutoCoordSysInfo oAutoCoordSysInfo,
            IRPointArray2d dContFirstCoordPointData
            )
        {
            // When the automatic coordinate system was not executed, the input array itself is
            // returned unconverted.
            if (!oAutoCoordSysInfo.IsExecute)
            {
                return dContFirstCoordPointData;
            }

            // Otherwise the points are converted with CalcCreateC2toC1 using the stored
            // Coord2dInfo, so their X can be compared with the surface intervals.
            IRPointArray2d dResultData = PointArray_PointArray.CalcCreateC2toC1(
                oAutoCoordSysInfo.Coord2dInfo,
                dContFirstCoordPointData
                );

            return dResultData;
        }

        /// <summary>
        /// 等高線データ範囲外インデックスリスト作成
        /// </summary>
        private List<int> MakeRangeOverIndexList(
            List<RangeOverScope> oRangeOverScopeList,
            IRPointArray2d dContFirstCoordPointData
            )
        {
            List<int> oRangeOverIndexList = new List<int>();

            if (oRangeOverScopeList.Count == 0)
            {
                return oRangeOverIndexList;
            }

            for (int iDataIdx = 0; iDataIdx < dContFirstCoordPointData.Length(); iDataIdx++)
            {
                // Intervals are consumed from the front as X reaches their End, except an
                // IsLastPoint interval, which is never dropped. This forward-only walk relies on
                // contour X increasing with index.
                while (!oRangeOverScopeList[0].IsLastPoint &&
                    JudgeConstant.IsGreaterEqual(dContFirstCoordPointData[iDataIdx].X, oRangeOverScopeList[0].End))
                {
                    oRangeOverScopeList.RemoveAt(0);
                    if (oRangeOverScopeList.Count == 0)
                    {
                        return oRangeOverIndexList;
                    }
                }

                // Example: take an interval with Start 0.0, End 3.0 and IsFirstPoint, and contour
                // X of -1, 0.5, 1, 3.5. Index 0 is not past Start; index 1 adds 0 and 1 and clears
                // the flag; index 2 adds 2; index 3 drops the interval, leaving 0, 1, 2.
                if (JudgeConstant.IsGreaterThan(dContFirstCoordPointData[iDataIdx].X, oRangeOverScopeList[0].Start))
                {
                    if (oRangeOverScopeList[0].IsFirstPoint)
                    {
                        for (int iIdx = 0; iIdx <= iDataIdx; iIdx++)
                        {
                            oRangeOverIndexList.Add(iIdx);
                        }
                        oRangeOverScopeList[0].IsFirstPoint = false;
                     }
                    else if (oRangeOverScopeList[0].IsLastPoint)
                    {
                        // For the trailing interval every remaining index is taken at once, and
                        // the walk ends.
                        for (int iIdx = iDataIdx; iIdx < dContFirstCoordPointData.Length(); iIdx++)
                        {
                            oRangeOverIndexList.Add(iIdx);
                        }
                        return oRangeOverIndexList;
                    }                    
                    else
                    {
                        oRangeOverIndexList.Add(iDataIdx);
                    }
                }
            }

            return oRangeOverIndexList;
        }

        /// <summary>
        /// 等高線データ範囲外点リスト作成
        /// </summary>
        private IRPointArray2d MakeRangeOverPoint(
            List<int> oRangeOverIndexList,
            IRPointArray2d oContSecCoordPointData
            )
        {
            PointArray2dMaker oRangeOverPoint = new PointArray2dMaker();
            foreach (int iIdx in oRangeOverIndexList)
            {
                // Each collected index is read from the second-coordinate data, so the result
                // follows the order of the index list.
                oRangeOverPoint.Add(oContSecCoordPointData[iIdx]);
            }

            return oRangeOverPoint.PointsArray();
        }
        #endregion

    }
}
