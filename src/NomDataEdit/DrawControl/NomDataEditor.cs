/*
 * Holds a private working copy of a nominal point sequence and its segments, and edits that copy
 * by splitting and merging segments, mirroring, scaling, thinning out, interpolating and
 * recomputing evaluation directions. SetData copies the caller's data in and GetData copies the
 * working copy back out, so every edit runs on the editor's own object, which SetData must create
 * before any other member is used. Segments are inclusive StartIndex..EndIndex ranges over the
 * point array, kept in order and back to back, and each operation that rebuilds the points also
 * rewrites those ranges. Operations that move coordinates refresh the X/Z rectangle exposed as
 * DataBounds. Most edits pair a Can... check with an action that throws TimsErrorException when
 * the check fails.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Common;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using MaxMinAverage = Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve.MaxMinAverage;
using MaxMinPoint_PointArray = Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// 名義データの編集操作を提供します。
    /// </summary>
    public sealed class NomDataEditor : DisposableType
    {
        /// <summary>セグメント最小値</summary>
        internal static int MinSegments = 1;

        /// <summary>データの倍率の最大値</summary>
        internal static double MaxDataScale = 2.0;

        /// <summary>データの倍率の最小値</summary>
        internal static double MinDataScale = 0.5;

        /// <summary>倍率</summary>
        private double mdScale;

        /// <summary>段取り条件付き有効範囲付き名義データ</summary>
        [Using()]
        private NominalData moData;

        /// <summary>データ領域</summary>
        private RectangleD moDataBounds = new RectangleD();

        /// <summary>
        /// コンストラクタ-
        /// </summary>
        public NomDataEditor()
        {
            // The scale starts at 1.0 and is only changed by SetData and ScaleData.
            mdScale = 1.0;
        }

        /// <summary>
        /// 指定データをコピーします。
        /// </summary>
        /// <param name="oSource"></param>
        /// <param name="oDest"></param>
        private void CopyData(NominalData oSource, NominalData oDest)
        {
            // The destination's point array is replaced by the source points taken from index 0
            // through the last index; the segments follow below. SetData and GetData both move
            // data this way.
            oDest.PointData = 
                PFEvalPointArray2d.PointFromTo(oSource.PointData, 0, oSource.PointData.Length() - 1);

            // Clearing first makes the destination end with exactly the source's segments in the
            // same order, instead of appending to what it held.
            oDest.Segments.Clear();

            foreach (NominalDataSegment oSegment in oSource.Segments)
            {
                // Each source segment gets a new NominalDataSegment filled through Copy, so the
                // two lists do not hold the same segment objects; the last element is always the
                // one just added.
                oDest.Segments.Add(new NominalDataSegment());
                oDest.Segments[oDest.Segments.Count - 1].Copy(oSegment);
            }
        }

        /// <summary>
        /// 指定名義データを編集対象データに指定します。
        /// </summary>
        /// <param name="oData"></param>
        public void SetData(NominalData oData)
        {
            // A new object is created on every call, so the editor keeps no reference to the
            // caller's data.
            moData = new NominalData();

            CopyData(oData, moData);

            // Bounds must be refreshed here because DataBounds still describes the previously
            // loaded data until this runs.
            RecalcDataBounds();

            // The reported scale restarts at 1.0 for newly loaded data.
            mdScale = 1.0;
        }

        /// <summary>
        /// 現在編集中の名義記述データを取得します。
        /// </summary>
        /// <param name="oData"></param>
        public void GetData(NominalData oData)
        {
            // Writes into the caller's object instead of handing out the working copy, replacing
            // its points and segments.
            CopyData(moData, oData);
        }

        /// <summary>
        /// データ領域を取得します。
        /// </summary>
        public RectangleD DataBounds
        {
            // The same rectangle instance is returned each time; RecalcDataBounds changes its
            // fields in place, so a reference held by a caller follows later edits.
            get { return moDataBounds; }
        }

        /// <summary>
        /// データ領域を再計算します。
        /// </summary>
        private void RecalcDataBounds()
        {
            IRPointArray2d oPoints = moData.PointList;
            MaxMinAverage oMaxMinX = new MaxMinAverage();
            MaxMinAverage oMaxMinZ = new MaxMinAverage();

            // Every point feeds both accumulators: X gives the horizontal extent and Z the
            // vertical one. Points (1, 5), (4, 2) and (3, 9) give X = 1, Y = 2, Width = 3 and
            // Height = 7.
            for (int i = 0; i < oPoints.Length(); i++)
            {
                oMaxMinX.SetData(oPoints[i].X);
                oMaxMinZ.SetData(oPoints[i].Z);
            }

            moDataBounds.X = oMaxMinX.Min();
            moDataBounds.Y = oMaxMinZ.Min();
            moDataBounds.Width = oMaxMinX.Max() - moDataBounds.X;
            moDataBounds.Height = oMaxMinZ.Max() - moDataBounds.Y;
        }

        /// <summary>
        /// 編集中の名義記述行データを取得します。
        /// </summary>
        public NominalData RowData
        {
            get { return moData; }
        }

        /// <summary>
        /// 指定インデックスの点を基準にしてセグメントを作成できるか判定します。
        /// </summary>
        /// <param name="iPointIndex">指定インデックス</param>
        /// <returns>判定結果</returns>
        public bool CanCreateSegment(int iPointIndex)
        {
            // Once 75000 segments exist no further split is allowed, whatever the index.
            if (moData.Segments.Count >= 75000)
            {
                return false;
            }

            // An index outside every segment yields NoData, and the method returns false.
            int iSegmentIndex = FindSegmentByPointIndex(iPointIndex);
            
            // Both halves of a split must keep at least 4 points: the new segment runs from
            // iPointIndex to EndIndex and the old one keeps StartIndex to iPointIndex - 1. For a
            // segment 0..20, index 4 gives 4 and 17 points and is accepted, while index 3 leaves 3
            // points before it and index 18 leaves 3 after it, and both are refused.
            if (iSegmentIndex != PointInputControl.NoData)    // DataがIndexで示される範囲にある場合
            {
                // 新たに分割するセグメント
                if ((moData.Segments[iSegmentIndex].EndIndex - iPointIndex + 1) < 4)
                {
                    return false;
                }

                // 既存セグメント
                if ((iPointIndex - moData.Segments[iSegmentIndex].StartIndex) < 4)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定インデックスの点を基準に分割して得られる２つのDataのうち、インデックスが大きい方のDataの
        /// インデックスを取得します。
        /// </summary>
        /// <param name="iPointIndex">指定インデックス</param>
        /// <returns>インデックス</returns>
        public int CreateSegment(int iPointIndex)
        {
            // Running the check first guarantees that the segment found below exists and that both
            // halves keep at least 4 points.
            if (!CanCreateSegment(iPointIndex))
            {
                throw new TimsErrorException("E0121006");
            }
            if (iPointIndex == int.MinValue)
            {
                throw new TimsErrorException("E0121007");
            }
            
            // 分割するDataのインデックス取得
            int iSegmentIndex = FindSegmentByPointIndex(iPointIndex);
            
            // The new segment copies every setting of the segment being split and takes the upper
            // part starting at iPointIndex. The original is cut to end just before it, so the
            // ranges stay back to back: splitting 0..20 at 8 gives 0..7 and 8..20, and the return
            // value is the new segment's list index.
            NominalDataSegment oSegment = new NominalDataSegment();
            oSegment.Copy(moData.Segments[iSegmentIndex]); 
            oSegment.StartIndex = iPointIndex; // 新Index
            
            moData.Segments[iSegmentIndex].EndIndex = iPointIndex - 1;
            // Inserting right after the original keeps the list in point-index order.
            moData.Segments.Insert(iSegmentIndex + 1, oSegment);
            
            return iSegmentIndex + 1;
        }

        /// <summary>
        /// 指定Segmentの削除が可能であるかを判定します。
        /// </summary>
        /// <param name="iSegmentIndex">Segmentインデックス</param>
        /// <returns>処理結果</returns>
        public bool CanDeleteSegment(int iSegmentIndex)
        {
            // With MinSegments at 1 at least two segments are needed. Index 0 is refused too,
            // because deletion hands the removed range to the previous segment, which segment 0
            // does not have.
            if (moData.Segments.Count <= MinSegments)
            {
                return false;
            }
            if ((iSegmentIndex <= 0) || (iSegmentIndex >= moData.Segments.Count))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定インデックスのSegmentを削除して、新たな有効セグメントのラストのインデックスを返します。
        /// </summary>
        /// <param name="iSegmentIndex">Segmentインデックス</param>
        /// <returns>新たな有効セグメントのラストのインデックス</returns>
        public int DeleteSegment(int iSegmentIndex)
        {
            if (!CanDeleteSegment(iSegmentIndex))
            {
                throw new TimsErrorException("E0121007");
            }
            if (iSegmentIndex == int.MinValue)
            {
                throw new TimsErrorException("E0121007");
            }
            // The predecessor absorbs the removed range and keeps its own settings: with 0..7 and
            // 8..20, deleting index 1 leaves 0..20 and returns 0.
            int iValidIndex = iSegmentIndex - 1;
            moData.Segments[iValidIndex].EndIndex = moData.Segments[iSegmentIndex].EndIndex;
            moData.Segments.RemoveAt(iSegmentIndex);

            return iValidIndex;
        }

        /// <summary>
        /// X軸方向に反転します。
        /// </summary>
        public void XMirror()
        {
            // A new array replaces the old one; each point keeps X, negates Z and negates the Z
            // part of its evaluation direction, so the directions stay matched to the flipped
            // shape.
            PFEvalPointArray2d oPoints = new PFEvalPointArray2d(moData.PointData.Length());

            for (int i = 0; i < moData.PointData.Length(); i++)
            {
                oPoints[i] = new PFEvalPoint2d(
                                moData.PointData[i].X,
                                -moData.PointData[i].Z,
                                new Vector2d(moData.PointData[i].EvalDirection.X, -moData.PointData[i].EvalDirection.Z));
            }

            moData.PointData = oPoints;

            // The Z extent flips sign, so the rectangle's Y becomes the old maximum Z negated.
            RecalcDataBounds();
        }

        /// <summary>
        /// Z軸方向に反転します。
        /// </summary>
        public void ZMirror()
        {
            // Same as XMirror with the roles swapped: X and the X part of each direction are
            // negated, Z is kept.
            PFEvalPointArray2d oPoints = new PFEvalPointArray2d(moData.PointData.Length());

            for (int i = 0; i < moData.PointData.Length(); i++)
            {
                oPoints[i] = new PFEvalPoint2d(
                                -moData.PointData[i].X,
                                moData.PointData[i].Z,
                                new Vector2d(-moData.PointData[i].EvalDirection.X, moData.PointData[i].EvalDirection.Z));
            }
            
            moData.PointData = oPoints;

            RecalcDataBounds();
        }

        /// <summary>
        /// 法線の向きを反転します。
        /// </summary>
        public void InvertNormalVectors()
        {
            // Each stored point is edited in place and both direction components are negated;
            // coordinates do not move, so the bounds are not recalculated.
            for (int i = 0; i < moData.PointData.Length(); i++)
            {
                moData.PointData.Point(i).RWEvalDirection = new Vector2d(-moData.PointData[i].EvalDirection.X, -moData.PointData[i].EvalDirection.Z);
            }
        }

        /// <summary>
        /// 先頭の３点を評価して法線ベクトルの方向に取込方向と同じであれば、
        /// Trueを、逆方向であればFalseを返します。
        /// </summary>
        /// <returns>判定結果</returns>
        /// <exception cref="TimsErrorException">
        /// 処理に失敗した場合に発生する。</exception>
        private bool CalcVectorOriginalDir()
        {
            // Normals are computed for the first three points only, and the stored direction of
            // point 0 is then compared with the newly computed one.
            PFEvalPointArray2d oPoints = PFEvalPointArray2d.PointFromTo(moData.PointData, 0, 2);

            try
            {
                CommonCalc.CalcNormalVectors(oPoints, false);
                IRVector2d oF1Vector = moData.PointData[0].EvalDirection;
                double dF1Angle = oF1Vector.Angle(oPoints[0].EvalDirection);

                // An angle under 90 degrees in magnitude means the stored first direction agrees
                // with the computed one and the result is false; 90 degrees or more gives true.
                // CalcNormalVectors passes this result to every range it computes.
                if (System.Math.Abs(dF1Angle) < Math.PI / 2.0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (PFEvalException oEx)
            {
                // Calculation failures surface as TimsErrorException with the original exception
                // kept as the inner one.
                throw new TimsErrorException("E0121005", oEx);
            }
        }

        /// <summary>
        /// 法線ベクトルを計算します。
        /// </summary>
        public void CalcNormalVectors()
        {
            // The first range starts with segment 0. The orientation flag is computed once, from
            // the first three points, before any stored direction is rewritten.
            PFEvalPointArray2d oPoints = null;

            int iStart = 0;
            int iEnd = moData.Segments[0].EndIndex;
            bool blIsSameDir = CalcVectorOriginalDir();

            try
            {
                // Adjacent segments are joined into one range until a discontinuous segment starts
                // a new range. A continuous segment only extends the end of the current range.
                for (int i = 1; i < moData.Segments.Count; i++)
                {
                    NominalDataSegment oSegment = moData.Segments[i];

                    if (oSegment.IsContinuous)
                    {
                        iEnd = oSegment.EndIndex;
                        continue;
                    }
                    // A discontinuous segment closes the current range: normals are computed over
                    // iStart..iEnd and copied back to the stored points at the same offsets.
                    oPoints = PFEvalPointArray2d.PointFromTo(moData.PointData, iStart, iEnd);

                    CommonCalc.CalcNormalVectors(oPoints, blIsSameDir);

                    for (int j = 0; j < oPoints.Length(); j++)
                    {
                        moData.PointData.Point(iStart + j).RWEvalDirection = new Vector2d(oPoints[j].EvalDirection);
                    }

                    // The next range starts right after the closed one and at first covers only
                    // this segment. With segments 0..9, 10..19 (continuous) and 20..29 (not
                    // continuous), the ranges are 0..19 and 20..29.
                    iStart = iEnd + 1;
                    iEnd = moData.Segments[i].EndIndex;
                }

                // The last open range is always computed after the loop, also when there is only
                // one segment; its directions are copied back after the try block.
                oPoints = PFEvalPointArray2d.PointFromTo(moData.PointData, iStart, iEnd);

                CommonCalc.CalcNormalVectors(oPoints, blIsSameDir);
            }
            catch (PFEvalException oEx)
            {
                // Both calculation exception types are wrapped in the same TimsErrorException code
                // with the original as inner exception.
                throw new TimsErrorException("E0121005", oEx);
            }
            catch (TimsCalcException oEx)
            {
                throw new TimsErrorException("E0121005", oEx);
            }

            for (int j = 0; j < oPoints.Length(); j++)
            {
                moData.PointData.Point(iStart + j).RWEvalDirection = new Vector2d(oPoints[j].EvalDirection);
            }
        }

        /// <summary>
        /// Data最適化処理後の全長を判定
        /// </summary>
        /// <param name="dScale">倍率</param>
        /// <returns>判定結果</returns>
        private bool IsFormDataLength(double dScale)
        {
            // 全体のZとX座標の最小最大
            Point2d oXMinPoint = null;
            Point2d oXMaxPoint = null;
            Point2d oZMinPoint = null;
            Point2d oZMaxPoint = null;

            // The two extreme points by X are taken and their Z set to 0, so the distance below
            // measures only the X separation.
            List<Point2d> oPointList = MaxMinPoint_PointArray.CalcWithDirX(moData.PointList);
            oXMinPoint = oPointList[0];
            oXMaxPoint = oPointList[1];
            oXMinPoint.Z = 0;
            oXMaxPoint.Z = 0;

            PointArray2d oPoints = new PointArray2d(moData.PointList);
            // Likewise for Z, with X set to 0, so only the Z separation is measured.
            oPointList = MaxMinPoint_PointArray.CalcWithDirZ(oPoints);
            oZMinPoint = oPointList[0];
            oZMaxPoint = oPointList[1];
            oZMinPoint.X = 0;
            oZMaxPoint.X = 0;

            // 拡縮後の全長
            Difference2d oDiff = new Difference2d();

            oDiff.SetPoints(oXMaxPoint, oXMinPoint);
            // The unscaled span times the requested factor: an X span of 200 at scale 2.0 gives
            // 400.
            double dScaledLengthX = oDiff.Distance * dScale;

            oDiff.SetPoints(oZMaxPoint, oZMinPoint);
            double dScaledLengthZ = oDiff.Distance * dScale;

            // 範囲外の場合
            if (dScaledLengthX > 1e+07) { return false; }
            // Both scaled spans must lie between 1e-07 and 1e+07, counting the checks just above
            // and below: a shape with zero span in X or Z fails for any scale, and so does any
            // scale of zero or less.
            if (dScaledLengthZ > 1e+07) { return false; }
            if (dScaledLengthX < 1e-07) { return false; }
            if (dScaledLengthZ < 1e-07) { return false; }

            return true;
        }

        /// <summary>
        /// 名義データを拡縮します（原点は変更しません）。
        /// </summary>
        /// <param name="dScale">拡縮の倍率</param>
        public void ScaleData(double dScale)
        {
            double dScaleValue = dScale;

            // The check runs before anything changes, so a rejected scale leaves the points,
            // bounds and Scale untouched.
            if (!IsFormDataLength(dScaleValue))
            {
                throw new TimsErrorException("E0121008");
            }
            try
            {
                // Scaled coordinates are computed from PointList and written back point by point;
                // only X and Z are assigned, so evaluation directions are left as they were.
                PointArray2d moScaledData = PointArray_PointArray.CalcScale(moData.PointList, dScale);

                for (int i = 0; i < moScaledData.Length(); i++)
                {
                    moData.PointData.Point(i).X = moScaledData[i].X;
                    moData.PointData.Point(i).Z = moScaledData[i].Z;
                }

                // Scale holds the factor of the latest call, not a product across calls: scaling
                // by 2.0 and then by 0.5 reports 0.5.
                mdScale = dScaleValue;

                RecalcDataBounds();
            }
            catch (TimsCalcException oEx)
            {
                throw new TimsErrorException("E0121009", oEx);
            }
        }


        /// <summary>
        /// Dataの倍率
        /// </summary>
        public double Scale
        {
            get { return mdScale; }
        }

        /// <summary>
        /// 間引可能か判定します。
        /// </summary>
        /// <param name="iThinOut">間引きする割合</param>
        /// <returns>判定結果</returns>
        public bool CanThinOutData(int iThinOut)
        {
            // Each segment is thinned on its own with the same iThinOut and must keep at least 4
            // points; a single short segment makes the whole check false.
            foreach (NominalDataSegment oSegment in moData.Segments)
            {
                PFEvalPointArray2d oPoints = PFEvalPointArray2d.PointFromTo(moData.PointData, oSegment.StartIndex, oSegment.EndIndex, iThinOut);

                if (oPoints.Length() < 4)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// データを間引きます。
        /// </summary>
        /// <param name="iThinOut">間引きする割合</param>
        public void ThinOutData(int iThinOut)
        {
            if (!CanThinOutData(iThinOut))
            {
                throw new TimsErrorException("E0121004");
            }

            // Thinned points are packed into a buffer of 300000 entries; only the filled part is
            // kept at the end.
            PFEvalPointArray2d oPoints = new PFEvalPointArray2d(300000);

            int iMaxIndex = 0;
            NominalDataSegment oBefSegment = null;

            foreach (NominalDataSegment oSegment in moData.Segments)
            {
                PFEvalPointArray2d oSegmentPoints = PFEvalPointArray2d.PointFromTo(moData.PointData, oSegment.StartIndex, oSegment.EndIndex, iThinOut);

                //セグメントのインデックスをPointsに合わせる。
                if (oBefSegment == null)
                {
                    // Segment ranges are renumbered in place to match the packed array: the first
                    // starts at 0 and each later one right after its predecessor. Two segments
                    // thinned to 7 points each become 0..6 and 7..13.
                    oSegment.StartIndex = 0;
                }
                else
                {
                    oSegment.StartIndex = oBefSegment.EndIndex + 1;
                }
                oSegment.EndIndex = oSegment.StartIndex + oSegmentPoints.Length() - 1;
                oBefSegment = oSegment;

                int i;
                for (i = 0; i < oSegmentPoints.Length(); i++)
                {
                    oPoints[iMaxIndex + i] = oSegmentPoints[i];
                }
                // After the inner loop i equals the segment's point count, so iMaxIndex is the
                // next free slot.
                iMaxIndex += i;
            }

            // Only the filled entries 0..iMaxIndex - 1 become the new point data.
            moData.PointData = PFEvalPointArray2d.PointFromTo(oPoints, 0, iMaxIndex - 1);
        }

        /// <summary>
        /// データを補間します。
        /// </summary>
        /// <param name="dXPitch">ピッチ</param>
        /// <param name="dZPitch">ピッチ</param>
        /// <param name="eType">補間方法</param>
        public void InterpolateData(double dXPitch, double dZPitch, E_InterpolationType eType)
        {
            // New segments are built in a separate list while one receiver collects the
            // interpolated points of all segments in order. Every failure below throws before
            // moData is changed, so a failed interpolation leaves the data as it was.
            List<NominalDataSegment> oNewSegmentList = new List<NominalDataSegment>();
            NomDataEditorInterpolationReceiver oReceiver = new NomDataEditorInterpolationReceiver();

            foreach (NominalDataSegment oSegment in moData.Segments)
            {
                // Each new segment copies the collation condition and continuity flag of its
                // source; the start and end assigned here are overwritten once the interpolated
                // point count is known.
                NominalDataSegment oNewMargedSegment = new NominalDataSegment();

                oNewMargedSegment.CollationCond.Copy(oSegment.CollationCond);
                oNewMargedSegment.EndIndex = oSegment.EndIndex;
                oNewMargedSegment.StartIndex = oSegment.StartIndex;
                oNewMargedSegment.IsContinuous = oSegment.IsContinuous;

                IRPointArray2d oSegmentPoint = PointArray2d.FromToPoint(
                    moData.PointList, oSegment.StartIndex, oSegment.EndIndex);

                try
                {
                    oReceiver.CurrentCounter = 0;
                    // The new start is the receiver's TotalCounter before this segment is
                    // interpolated, and the end adds this segment's CurrentCounter minus one, so
                    // the new ranges follow the order in which points reach the receiver.
                    oNewMargedSegment.StartIndex = oReceiver.TotalCounter;

                    Interpolation_PointArray.CalcInterpolate(
                        oSegmentPoint, dXPitch, dZPitch, eType, oReceiver);

                    // A segment that produces fewer than 4 interpolated points fails the whole
                    // operation.
                    if (oReceiver.CurrentCounter < 4)
                    {
                        throw new TimsErrorException("E0121003");
                    }

                    oNewMargedSegment.EndIndex = oNewMargedSegment.StartIndex + oReceiver.CurrentCounter - 1;
                    oNewSegmentList.Add(oNewMargedSegment);
                }
                catch (TimsCalcException oEx)
                {
                    // A parameter error from interpolation gets its own error code; every other
                    // calculation error shares another.
                    if (oEx.ErrorCode == Interpolation_PointArray2dErrorCode.ParameterError)
                    {
                        throw new TimsErrorException("E0121000", oEx);
                    }
                    throw new TimsErrorException("E0121001", oEx);
                }
                catch (InterpolationCancelException oEx)
                {
                    throw new TimsErrorException("E0121002", oEx);
                }
            }

            PointArray2d oPoints = oReceiver.ToPointArray();

            PFEvalPointArray2d oPFEARTPoints = new PFEvalPointArray2d(oPoints.Length());

            // Only the first point takes over the old first direction; all others get (0, 1).
            // CalcNormalVectors at the end overwrites every direction, and the kept first
            // direction decides the orientation flag there.
            for (int i = 0; i < oPFEARTPoints.Length(); i++)
            {
                oPFEARTPoints.Point(i).X = oPoints[i].X;
                oPFEARTPoints.Point(i).Z = oPoints[i].Z;

                if (i == 0)
                {
                    oPFEARTPoints.Point(i).RWEvalDirection.X = moData.PointData[0].EvalDirection.X;
                    oPFEARTPoints.Point(i).RWEvalDirection.Z = moData.PointData[0].EvalDirection.Z;
                }
                else
                {
                    oPFEARTPoints.Point(i).RWEvalDirection.X = 0;
                    oPFEARTPoints.Point(i).RWEvalDirection.Z = 1;
                }
            }
            // The total interpolated point count must lie between 5 and 300000.
            if(oPFEARTPoints.Length() < 5)
            {
                throw new TimsErrorException("E0118505");
            }
            if (oPFEARTPoints.Length() > 300000)
            {
                throw new TimsErrorException("E0118504");
            }
            // The segments are replaced only once the count is accepted, together with the points.
            moData.SetSegments(oNewSegmentList);
            moData.PointData = oPFEARTPoints;
            CalcNormalVectors();
        }

        /// <summary>
        /// 指定インデックスの点を含むDataのインデックスを取得します。
        /// </summary>
        /// <param name="iPointIndex">指定インデックス</param>
        /// <returns>(ない場合はノーデータ)</returns>
        public int FindSegmentByPointIndex(int iPointIndex)
        {
            // Linear search for the first segment whose inclusive range contains the index; NoData
            // (-1) is returned when none does, for example for a negative index or one beyond the
            // last segment.
            for (int i = 0; i < moData.Segments.Count; i++)
            {
                if (moData.Segments[i].StartIndex <= iPointIndex && moData.Segments[i].EndIndex >= iPointIndex)
                {
                    return i;
                }
            }

            return PointInputControl.NoData;
        }
    }
}
