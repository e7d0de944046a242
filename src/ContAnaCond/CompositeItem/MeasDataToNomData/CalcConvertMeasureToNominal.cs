/*
 * Turns measured profile points into nominal shape data. The points may first be moved into a
 * target coordinate system. Each (start, end) index pair in the range list is then cut into
 * segments at any discontinuity points inside it. Each segment's points are kept, thinned or
 * interpolated into one shared receiver. The receiver numbers points cumulatively, so every
 * segment records its start and end positions in the combined array. The combined points are
 * checked against the nominal point count limits, copied into an evaluation array, given normal
 * vectors and stamped with the measurement date, time and comment.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.PFEval.Common;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData
{
    /// <summary>
    /// 測定データを標準形状データ（名目データ）に変換する。
    /// 指定した点の範囲ごとに（不連続点でも区切って）セグメントを作り、
    /// 補間条件で点を並べ直し、照合条件と法線ベクトルを付ける。
    /// </summary>
    public class CalcConvertMeasureToNominal
    {
        #region 変換

        /// <summary>
        /// 形状データの測定点を標準形状データに変換する
        /// </summary>
        /// <param name="oFormData">変換元の形状データ</param>
        /// <param name="oRangeList">変換する範囲（始点,終点のインデックスの組の並び）</param>
        /// <param name="oCond">変換条件</param>
        /// <param name="oCoordinateInfo">変換先の座標系（null なら測定座標のまま）</param>
        /// <returns>標準形状データ</returns>
        public NominalData Convert(FormDataContAna oFormData, List<int> oRangeList, MeasDataToNomDataCond oCond, SerializableCoord2dInfo oCoordinateInfo)
        {
            // Unpacks the points, discontinuities, measurement data, date and comments from the
            // form data and hands them to the overload that does the work.
            return this.Convert(oFormData.PointList, oFormData.DiscontinuityPointData.DiscontinuityList, oFormData.MeasureData,
                oFormData.MeasDate, oFormData.MeasureComments, oRangeList, oCond, oCoordinateInfo);
        }

        /// <summary>
        /// 測定点を標準形状データに変換する
        /// </summary>
        /// <param name="oPointList">測定点</param>
        /// <param name="oDiscontinuityList">不連続点（その点の後で形状が途切れる）のインデックス</param>
        /// <param name="oMeasureData">測定データ</param>
        /// <param name="dtMeasDate">測定日時</param>
        /// <param name="oMeasureComment">測定コメント</param>
        /// <param name="oRangeList">変換する範囲（始点,終点のインデックスの組の並び）</param>
        /// <param name="oCond">変換条件</param>
        /// <param name="oCoordinateInfo">変換先の座標系（null なら測定座標のまま）</param>
        /// <returns>標準形状データ</returns>
        public NominalData Convert(IRPointArray2d oPointList, List<int> oDiscontinuityList, MeasureData oMeasureData, DateTime dtMeasDate,
            MeasureComment oMeasureComment, List<int> oRangeList, MeasDataToNomDataCond oCond, SerializableCoord2dInfo oCoordinateInfo)
        {
            // When a coordinate system is given, every point is first transformed into it, so
            // segmenting and interpolation work on the transformed points.
            IRPointArray2d loPoints = (oCoordinateInfo == null) ? oPointList
                : PointArray_PointArray.CalcCreateC1toC2(oCoordinateInfo.Coord2dInfo(), oPointList);

            // One receiver collects the output of every segment. Its TotalCounter keeps growing
            // across segments, which lets each segment's StartIndex point into the final combined
            // array.
            NomDataEditorInterpolationReceiver loReceiver = new NomDataEditorInterpolationReceiver();
            List<NominalDataSegment> loSegments = new List<NominalDataSegment>();
            // Entries are read two at a time, and an odd trailing entry is ignored. An empty list
            // adds no segments and leaves the receiver empty for the count checks below.
            for (int i = 0; i + 1 < oRangeList.Count; i += 2)
            {
                // A pair may be given in either order; for example (40, 10) is treated as the
                // range 10..40.
                int nStart = Math.Min(oRangeList[i], oRangeList[i + 1]);
                int nEnd = Math.Max(oRangeList[i], oRangeList[i + 1]);
                // 範囲内の不連続点で区切る
                foreach (int nBreak in SortedBreaks(oDiscontinuityList, nStart, nEnd))
                {
                    // Each break closes a segment at the break index itself, and the next segment
                    // starts just after it. For example, range 0..20 with breaks 5 and 12 gives
                    // segments 0..5, 6..12 and 13..20.
                    loSegments.Add(this.MakeSegment(loPoints, nStart, nBreak, oCond, loReceiver));
                    nStart = nBreak + 1;
                }
                loSegments.Add(this.MakeSegment(loPoints, nStart, nEnd, oCond, loReceiver));
            }

            // The total size is checked over all segments together, after each segment has already
            // passed its own minimum check in MakeSegment.
            PointArray2d loResult = loReceiver.ToPointArray();
            if (loResult.Length() < AbstractNominalData.MinDataPointsCount)
            {
                throw new TimsErrorException("E0118505");
            }
            if (loResult.Length() > AbstractNominalData.MaxDataPointsCount)
            {
                throw new TimsErrorException("E0118504");
            }

            NominalData loNominalData = new NominalData();
            // Only X and Z are copied from the combined points into the evaluation array, which
            // then receives the normals.
            PFEvalPointArray2d loPointData = new PFEvalPointArray2d(loResult.Length());
            for (int i = 0; i < loResult.Length(); i++)
            {
                loPointData.Point(i).X = loResult[i].X;
                loPointData.Point(i).Z = loResult[i].Z;
            }
            loNominalData.PointData = loPointData;
            loNominalData.SetSegments(loSegments);

            // 法線ベクトル計算
            try
            {
                // True is passed only for the Left normal direction. Any PFEvalException is
                // rethrown as E0118507 with the original exception kept as the inner exception.
                CommonCalc.CalcNormalVectors(loPointData, oCond.DirectionNormalCond.Type == DirectionNormalCond.E_DirectionNormalType.Left);
            }
            catch (PFEvalException oEx)
            {
                throw new TimsErrorException("E0118507", oEx);
            }

            // Custom format strings follow the current culture, so "/" and ":" are written as that
            // culture's date and time separators.
            loNominalData.Date = dtMeasDate.ToString("yyyy/MM/dd");
            loNominalData.Time = dtMeasDate.ToString("HH:mm:ss");
            // A null comment leaves the new data's comments as they were created.
            if (oMeasureComment != null)
            {
                loNominalData.MeasureComments.Copy(oMeasureComment);
            }
            return loNominalData;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 範囲の内側（終点を除く）にある不連続点を昇順で返す
        /// </summary>
        private static IEnumerable<int> SortedBreaks(List<int> oDiscontinuityList, int nStart, int nEnd)
        {
            // Collects distinct breaks in [start, end). A break at the end index is skipped
            // because the last segment already ends there, and a null list means no breaks. For
            // example, breaks {12, 5, 20, 5} in range 0..20 give 5, 12.
            List<int> loBreaks = new List<int>();
            if (oDiscontinuityList != null)
            {
                foreach (int nIndex in oDiscontinuityList)
                {
                    if (nIndex >= nStart && nIndex < nEnd && !loBreaks.Contains(nIndex))
                    {
                        loBreaks.Add(nIndex);
                    }
                }
            }
            loBreaks.Sort();
            return loBreaks;
        }

        /// <summary>
        /// 1セグメント分の点を補間条件で受け手に追加し、そのセグメント情報を作る
        /// </summary>
        private NominalDataSegment MakeSegment(IRPointArray2d oPoints, int nStart, int nEnd, MeasDataToNomDataCond oCond, NomDataEditorInterpolationReceiver oReceiver)
        {
            // Every segment gets the normal and collation direction conditions from the conversion
            // condition and is marked as not continuous.
            NominalDataSegment loSegment = new NominalDataSegment();
            loSegment.CollationCond.DirectionNormalCond.Copy(oCond.DirectionNormalCond);
            loSegment.CollationCond.CollationDirCond.Copy(oCond.CollationDirCond);
            loSegment.IsContinuous = false;
            // StartIndex is taken from the running total before this segment adds any points.
            // CurrentCounter is then reset so that it counts only this segment.
            loSegment.StartIndex = oReceiver.TotalCounter;
            oReceiver.CurrentCounter = 0;

            InterpolationCond loInterpolation = oCond.InterpolationCond;
            switch (loInterpolation.Type)
            {
                case InterpolationCond.E_InterpolationType.Uninterpolated:
                case InterpolationCond.E_InterpolationType.ThinOut:
                    // 未補間は全点、間引きは ThinOut 点ごと（終点は必ず残す）
                    int nStep = (loInterpolation.Type == InterpolationCond.E_InterpolationType.ThinOut) ? Math.Max(1, loInterpolation.ThinOut) : 1;
                    for (int i = nStart; i <= nEnd; i += nStep)
                    {
                        oReceiver.AddData(oPoints[i].X, oPoints[i].Z, 0, 0, 0);
                    }
                    // If the step does not land on the end index, the end point is added
                    // separately. For example, 0..10 with step 4 adds 0, 4, 8 and then 10. With
                    // step 5 the loop reaches 10 itself, so it is not added twice.
                    if ((nEnd - nStart) % nStep != 0)
                    {
                        oReceiver.AddData(oPoints[nEnd].X, oPoints[nEnd].Z, 0, 0, 0);
                    }
                    break;
                default:
                    try
                    {
                        // Other types interpolate the sub-array start..end with the condition's X
                        // and Z values, and the results go into the same receiver.
                        Interpolation_PointArray.CalcInterpolate(PointArray2d.FromToPoint(oPoints, nStart, nEnd),
                            loInterpolation.X, loInterpolation.Z, ToCalcInterpolationType(loInterpolation.Type), oReceiver);
                    }
                    catch (TimsCalcException oEx)
                    {
                        // Parameter errors map to E0121000, other calculation errors to E0121001,
                        // and cancellation of the interpolation to E0121002.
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
                    break;
            }

            // Each segment must reach the minimum point count on its own. EndIndex is inclusive:
            // for example, StartIndex 30 with 12 points gives EndIndex 41.
            if (oReceiver.CurrentCounter < AbstractNominalData.MinSegmentDataPointsCount)
            {
                throw new TimsErrorException("E0121003");
            }
            loSegment.EndIndex = loSegment.StartIndex + oReceiver.CurrentCounter - 1;
            return loSegment;
        }

        /// <summary>
        /// 補間条件の種類を補間計算の種類に変換する
        /// </summary>
        private static E_InterpolationType ToCalcInterpolationType(InterpolationCond.E_InterpolationType eType)
        {
            // Any type other than Xfixed or Zfixed falls back to automatic XZ interpolation.
            switch (eType)
            {
                case InterpolationCond.E_InterpolationType.Xfixed: return E_InterpolationType.XFixed;
                case InterpolationCond.E_InterpolationType.Zfixed: return E_InterpolationType.ZFixed;
                default: return E_InterpolationType.XZauto;
            }
        }

        #endregion
    }
}
