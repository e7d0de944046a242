/*
 * Collects calculation points from two sources: per-shape bit flags over each shape's point
 * indices, and a list of manually entered points. A shape must be registered with AddForm before
 * AddPoint or RemovePoint is used with its number; otherwise they throw ArgumentException.
 * CalcPoints returns every flagged shape point followed by the manual points. WholePointsInScope
 * instead returns, for each shape, the whole index span from the first to the last flagged point,
 * again followed by the manual points.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 演算ポイント入力情報格納クラス
    /// </summary>
    public class CalcPointBitArrayInfo
    {
        /// <summary>
        /// Supplies point counts and coordinates for each shape number.
        /// </summary>
        private ContAnaManager moContAnaManager;

        /// <summary>
        /// Keyed by shape number; each BitArray's length is the shape's point count at the time
        /// AddForm ran.
        /// </summary>
        private Dictionary<int, BitArray> moFormPointFlags = new Dictionary<int, BitArray>();

        /// <summary>
        /// Kept free of duplicates by AddManualPoint, using Point2d.Equals.
        /// </summary>
        private List<Point2d> moManualInputPoints = new List<Point2d>();

        public CalcPointBitArrayInfo(ContAnaManager oContAnaManager)
        {
            moContAnaManager = oContAnaManager;
        }

        /// <summary>
        /// 形状データの特定インデックスを演算ポイントリストに追加
        /// </summary>
        public void AddPoint(int iFormNumber, int iPointIndex)
        {
            if (moFormPointFlags.ContainsKey(iFormNumber))
            {
                // BitArray.Set throws ArgumentOutOfRangeException when the index is outside the
                // shape's point count.
                moFormPointFlags[iFormNumber].Set(iPointIndex, true);
            }
            else
            {
                throw new ArgumentException("No such form data!", "iFormNumber");
            }
        }

        /// <summary>
        /// 形状データの特定インデックスを演算ポイントリストから削除
        /// </summary>
        public void RemovePoint(int iFormNumber, int iPointIndex)
        {
            if (moFormPointFlags.ContainsKey(iFormNumber))
            {
                moFormPointFlags[iFormNumber].Set(iPointIndex, false);
            }
            else
            {
                throw new ArgumentException("No such form data!", "iFormNumber");
            }
        }

        /// <summary>
        /// 指定の形状番号に領域追加
        /// </summary>
        public void AddForm(E_ContAnaCoordinateMode eCoordinateMode, int iFormNumber)
        {
            // A repeated AddForm for the same number is ignored, keeping the existing flags and
            // length even if a different coordinate mode is passed.
            if (!moFormPointFlags.ContainsKey(iFormNumber))
            {
                moFormPointFlags.Add(iFormNumber, new BitArray(moContAnaManager.FormDataManager.FormPointLength(eCoordinateMode, iFormNumber)));
            }
        }

        /// <summary>
        /// 手動点打ちで入力された点数を演算ポイントリストに追加
        /// </summary>
        public void AddManualPoint(double dX, double dY)
        {
            Point2d oPoint = new Point2d(dX, dY);

            bool bIsAlredyRegist = false;

            // This is a linear scan, and Point2d.Equals decides what counts as the same point.
            foreach (Point2d oRegistedPoint in moManualInputPoints)
            {
                if (oRegistedPoint.Equals(oPoint))
                {
                    bIsAlredyRegist = true;
                    break;
                }
            }

            if (!bIsAlredyRegist)
            {
                moManualInputPoints.Add(oPoint);
            }
        }

        /// <summary>
        /// 手動点打ちで削除された点数を演算ポイントリストから削除
        /// </summary>
        public void RemoveManualPoint(double dX, double dY)
        {
            Point2d oPoint = new Point2d(dX, dY);

            // Only the first equal point is removed; the break also stops the foreach before the
            // changed list would make enumeration throw.
            foreach (Point2d oRegistedPoint in moManualInputPoints)
            {
                if (oRegistedPoint.Equals(oPoint))
                {
                    moManualInputPoints.Remove(oRegistedPoint);
                    break;
                }
            }
        }

        public IRPointArray2d CalcPoints(E_ContAnaCoordinateMode eCoordinateMode)
        {
            PointArray2dMaker oPointArrayMaker = new PointArray2dMaker();

            // Output order is shapes in dictionary enumeration order, ascending indices within
            // each shape, then manual points in insertion order.
            foreach (int iFormNumber in moFormPointFlags.Keys)
            {
                for (int i = 0; i < moFormPointFlags[iFormNumber].Count; i++)
                {
                    if (moFormPointFlags[iFormNumber][i])
                    {

                        oPointArrayMaker.Add(moContAnaManager.FormDataManager.FormPoint(eCoordinateMode, iFormNumber, i));
                    }
                }
            }

            foreach (IRPoint2d oPoint in moManualInputPoints)
            {
                oPointArrayMaker.Add(oPoint);
            }

            return oPointArrayMaker.PointsArray();
        }

        /// <summary>
        /// 標準状態での評価範囲を取得する。状態毎に計算ポイントがなくても抜けずに。
        /// </summary>
        public IRPointArray2d WholePointsInScope(E_ContAnaCoordinateMode eCoordinateMode)
        {
            PointArray2dMaker oPointArrayMaker = new PointArray2dMaker();

            // Example: flags 0,1,1,0,1 give iBegin 1 and iEnd 4, so indices 1 to 4 are taken,
            // including the unflagged index 3.
            int iBegin = -1;
            int iEnd = -1;

            int iPointCount;

            foreach (int iFormNumber in moFormPointFlags.Keys)
            {
                iBegin = -1;
                iEnd = -1;

                //評価範囲の先頭と終端が見つかる計算ポイント番号を探す。
                for (iPointCount = 0; iPointCount < moFormPointFlags[iFormNumber].Count; iPointCount++)
                {
                    if (moFormPointFlags[iFormNumber][iPointCount])
                    {
                        if (iBegin == -1)
                        {
                            iBegin = iPointCount;
                        }

                        // Once a begin exists, every later flagged index moves iEnd forward, so
                        // iEnd ends at the last flagged index.
                        if (iBegin != -1)
                        {
                            iEnd = iPointCount;
                        }
                    }
                }

                //先頭と末尾で領域を作成する
                if (iBegin != -1)
                {
                    if (iEnd != -1)
                    {

                        oPointArrayMaker.Add(PointArray2d.FromToPoint(moContAnaManager.FormDataManager.FormPointList(iFormNumber), iBegin, iEnd));
                    }
                    else
                    {
                        oPointArrayMaker.Add(moContAnaManager.FormDataManager.FormPoint(eCoordinateMode, iFormNumber, iBegin));
                    }
                }
            }

            foreach (IRPoint2d oPoint in moManualInputPoints)
            {
                oPointArrayMaker.Add(oPoint);
            }

            return oPointArrayMaker.PointsArray();
        }

        /// <summary>
        /// ビットフラグ取得
        /// 入力GUI用の座標アライメント用に使用
        /// </summary>
        public BitArray GetFormInputInfo(int iFormNumber)
        {
            if (moFormPointFlags.ContainsKey(iFormNumber))
            {
                // The BitArray copy constructor returns a separate copy, so callers cannot change
                // the stored flags; an unregistered shape gives null.
                BitArray oBitArray = new BitArray(moFormPointFlags[iFormNumber]);
                return oBitArray;
            }
            else
            {
                return null;
            }
        }
    }
}
