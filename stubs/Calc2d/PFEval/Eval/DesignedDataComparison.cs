// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Common.ProgressDialog;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;

namespace Brasanor.Selrazo.Calc2d.PFEval.Eval
{
    /// <summary>Comparison of a measured profile with design data.</summary>
    public static class DesignedDataComparison
    {
        private const int MaxDataCount = 10000000;
        private static readonly ProgressController moProgress = new ProgressController();

        /// <summary>Progress and stop request of the running comparison.</summary>
        public static ProgressController ProgressController() { return moProgress; }

        /// <summary>Compares all measured points with all design points.</summary>
        public static ComparisonResult Evalution(DesignProfileInfo oDesign, MeasureProfileInfo oMeasure) { return Evalution(oDesign, oMeasure, null, null); }

        /// <summary>
        /// For each design point (within oDesignRanges when given) the measured profile (its parts within oMeasureRanges
        /// when given) is crossed with the line through the point along its comparison direction; the nearest crossing
        /// within the segment's effect range gives the deviation.
        /// </summary>
        public static ComparisonResult Evalution(DesignProfileInfo oDesign, MeasureProfileInfo oMeasure, List<IRangeIndex> oMeasureRanges, List<IRangeIndex> oDesignRanges)
        {
            PFEvalPointArray2d oDesignPoints = oDesign.DesignedData;
            IRPointArray2d oMeasured = oMeasure.MeasuredDataArray;
            if (oDesignPoints.Length() < 1) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.DesignDataUnderFlow);
            if (oDesignPoints.Length() > MaxDataCount) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.DesignDataOverFlow);
            if (oMeasured.Length() < 2) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.MeasureDataUnderFlow);
            if (oMeasured.Length() > MaxDataCount) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.MeasureDataOverFlow);
            moProgress.Start();
            var oList = new List<PointReturnData>();
            for (int i = 0; i < oDesignPoints.Length(); i++)
            {
                if (moProgress.IsStop) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.UserStop);
                moProgress.Perform(i, oDesignPoints.Length());
                PFEvalSegmentInfo oSegment = oDesign.SearchSegment(i);
                IRPFEvalPoint2d p = oDesignPoints[i];
                IRVector2d loDir = Direction(p, oSegment);
                var o = new PointReturnData { PointData = new PFEvalPoint2d(p, loDir) };
                if (oSegment != null && oSegment.Enabled) { o.UpperLimit = oSegment.UpperLimit; o.LowerLimit = oSegment.LowerLimit; }
                o.IsUsed = InRanges(oDesignRanges, i);
                double dDev = 0.0;
                o.IsValid = o.IsUsed && Deviation(p, loDir, oMeasure, oMeasureRanges, oSegment == null ? 0.0 : oSegment.EffectRange, out dDev);
                if (o.IsValid) o.Deviation = dDev;
                oList.Add(o);
            }
            moProgress.Perform(1, 1);
            return ComparisonResult.Make(oList);
        }

        /// <summary>Statistics of the entries nStart..nEnd-1 of a result list; Max and Min index the whole list.</summary>
        public static ComparisonResult MakeComparisonResult(int nStart, int nEnd, List<PointReturnData> oList)
        {
            return ComparisonResult.Make(new List<PointReturnData>(oList), Math.Max(0, nStart), Math.Min(nEnd, oList.Count));
        }

        private static bool InRanges(List<IRangeIndex> oRanges, int n)
        {
            if (oRanges == null) return true;
            foreach (var o in oRanges) if (o.MinIndex <= n && n <= o.MaxIndex) return true;
            return false;
        }

        private static IRVector2d Direction(IRPFEvalPoint2d p, PFEvalSegmentInfo oSegment)
        {
            ComparisonType e = oSegment == null ? ComparisonType.Normal : oSegment.ComparisonType;
            if (e == ComparisonType.XAxis) return new Vector2d(p.EvalDirection.X < 0.0 ? -1.0 : 1.0, 0.0);
            if (e == ComparisonType.ZAxis) return new Vector2d(0.0, p.EvalDirection.Z < 0.0 ? -1.0 : 1.0);
            return p.EvalDirection;
        }

        /// <summary>Signed distance t from p along n to the nearest crossing with the measured profile (|t| ≤ dRange when dRange &gt; 0).</summary>
        internal static bool Deviation(IRPoint2d p, IRVector2d n, MeasureProfileInfo oMeasure, List<IRangeIndex> oRanges, double dRange, out double dDev)
        {
            IRPointArray2d m = oMeasure.MeasuredDataArray;
            dDev = 0.0;
            bool bFound = false;
            double dLen = Math.Sqrt(n.X * n.X + n.Z * n.Z);
            if (dLen == 0.0) return false;
            double nx = n.X / dLen, nz = n.Z / dLen;
            for (int j = 0; j + 1 < m.Length(); j++)
            {
                if (oMeasure.Discontinuity.Contains(j) || !InRanges(oRanges, j) || !InRanges(oRanges, j + 1)) continue;
                IRPoint2d a = m[j], b = m[j + 1];
                double ex = b.X - a.X, ez = b.Z - a.Z, dDen = nx * ez - nz * ex;
                if (dDen == 0.0) continue;
                double ax = a.X - p.X, az = a.Z - p.Z;
                double s = (nz * ax - nx * az) / dDen;
                if (s < 0.0 || s > 1.0) continue;
                double t = (ax * ez - az * ex) / dDen;
                if (dRange > 0.0 && Math.Abs(t) > dRange) continue;
                if (!bFound || Math.Abs(t) < Math.Abs(dDev)) { dDev = t; bFound = true; }
            }
            return bFound;
        }
    }
}
