// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): turns read elements into a profile of points.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.Common;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main
{
    /// <summary>
    /// Joins projected elements into one run and divides each by the first fitting conversion condition.
    /// </summary>
    internal static class CadPointMaker
    {
        /// <summary>Largest gap (mm) between element ends that still joins them.</summary>
        private const double JOIN_TOLERANCE = 1e-4;

        /// <summary>
        /// The elements in one run: in file order (each turned to start at the previous end), or joined by
        /// matching ends starting from a free end. Throws CadConvertReloadException when ends do not match.
        /// </summary>
        internal static List<CadElement> Join(List<CadElement> oElements, bool tReadOrder)
        {
            List<CadElement> loRun = new List<CadElement>();
            if (tReadOrder)
            {
                foreach (CadElement loElement in oElements)
                {
                    CadElement loNext = loElement;
                    if (loRun.Count > 0)
                    {
                        double[] loEnd = loRun[loRun.Count - 1].PointAt(1.0);
                        if (Distance(loElement.PointAt(1.0), loEnd) < Distance(loElement.PointAt(0.0), loEnd))
                        {
                            loNext = loElement.Reverse();
                        }
                    }
                    else if (oElements.Count > 1 && Math.Min(Distance(loElement.PointAt(0.0), oElements[1].PointAt(0.0)), Distance(loElement.PointAt(0.0), oElements[1].PointAt(1.0)))
                             < Math.Min(Distance(loElement.PointAt(1.0), oElements[1].PointAt(0.0)), Distance(loElement.PointAt(1.0), oElements[1].PointAt(1.0))))
                    {
                        loNext = loElement.Reverse();
                    }
                    loRun.Add(loNext);
                }
                return loRun;
            }
            List<CadElement> loLeft = new List<CadElement>(oElements);
            CadElement loFirst = loLeft.Find(o => !HasNeighbour(o.PointAt(0.0), o, loLeft)) ?? loLeft.Find(o => !HasNeighbour(o.PointAt(1.0), o, loLeft));
            if (loFirst == null)
            {
                loFirst = loLeft[0];
            }
            else if (HasNeighbour(loFirst.PointAt(0.0), loFirst, loLeft))
            {
                loLeft.Remove(loFirst);
                loFirst = loFirst.Reverse();
                loLeft.Insert(0, loFirst);
            }
            loLeft.Remove(loFirst);
            loRun.Add(loFirst);
            while (loLeft.Count > 0)
            {
                double[] loEnd = loRun[loRun.Count - 1].PointAt(1.0);
                CadElement loNext = loLeft.Find(o => Distance(o.PointAt(0.0), loEnd) <= JOIN_TOLERANCE || Distance(o.PointAt(1.0), loEnd) <= JOIN_TOLERANCE);
                if (loNext == null)
                {
                    throw new CadConvertReloadException("The elements do not join end to end.");
                }
                loLeft.Remove(loNext);
                loRun.Add(Distance(loNext.PointAt(0.0), loEnd) <= JOIN_TOLERANCE ? loNext : loNext.Reverse());
            }
            return loRun;
        }

        /// <summary>
        /// The points (X, Z) of a run, each element divided by its condition, joints given once.
        /// </summary>
        internal static List<double[]> Divide(List<CadElement> oRun, ReadConvCond oCond)
        {
            List<double[]> loPoints = new List<double[]>();
            foreach (CadElement loElement in oRun)
            {
                List<double[]> loPart = loElement.Points(Parts(loElement, oCond));
                loPoints.AddRange(loPoints.Count > 0 && Distance(loPoints[loPoints.Count - 1], loPart[0]) <= JOIN_TOLERANCE ? loPart.GetRange(1, loPart.Count - 1) : loPart);
            }
            return loPoints;
        }

        /// <summary>
        /// Unit evaluation directions (X, Z) of the points: the direction of travel turned a quarter to the left
        /// (counter-clockwise) or to the right.
        /// </summary>
        internal static List<double[]> Directions(List<double[]> oPoints, bool tLeft)
        {
            List<double[]> loDirections = new List<double[]>();
            for (int i = 0; i < oPoints.Count; i++)
            {
                double[] loA = oPoints[Math.Max(i - 1, 0)];
                double[] loB = oPoints[Math.Min(i + 1, oPoints.Count - 1)];
                double ldX = loB[0] - loA[0];
                double ldZ = loB[1] - loA[1];
                double ldLength = Math.Sqrt(ldX * ldX + ldZ * ldZ);
                if (ldLength <= 0.0)
                {
                    loDirections.Add(new double[] { 0.0, 1.0 });
                    continue;
                }
                loDirections.Add(tLeft ? new double[] { -ldZ / ldLength, ldX / ldLength } : new double[] { ldZ / ldLength, -ldX / ldLength });
            }
            return loDirections;
        }

        /// <summary>
        /// Number of equal parts of an element by the first condition whose range holds its length (line) or radius (arc).
        /// </summary>
        private static int Parts(CadElement oElement, ReadConvCond oCond)
        {
            double ldLength = oElement.Length;
            if (!oElement.IsArc)
            {
                foreach (CdcCalcLineCond loLine in new[] { oCond.LineCond01, oCond.LineCond02, oCond.LineCond03 })
                {
                    if (loLine != null && loLine.Min <= ldLength && ldLength <= loLine.Max && loLine.Nominal > 0.0)
                    {
                        return loLine.Type == E_CdcLineCondType.Length ? Count(ldLength / loLine.Nominal) : Count(loLine.Nominal - 1.0);
                    }
                }
            }
            else
            {
                double ldSweep = Math.Abs(oElement.Sweep);
                foreach (CdcCalcArcCond loArc in new[] { oCond.ArcCond01, oCond.ArcCond02, oCond.ArcCond03 })
                {
                    if (loArc == null || oElement.Radius < loArc.Min || oElement.Radius > loArc.Max || loArc.Nominal <= 0.0)
                    {
                        continue;
                    }
                    switch (loArc.Type)
                    {
                        case E_CdcArcCondType.Angle:
                            return Count(ldSweep * 180.0 / Math.PI / loArc.Nominal);
                        case E_CdcArcCondType.Arc:
                            return Count(ldLength / loArc.Nominal);
                        case E_CdcArcCondType.Point:
                            return Count(loArc.Nominal - 1.0);
                        default:
                            // Range: the largest step whose chord stays within the deviation from the arc.
                            double ldStep = loArc.Nominal >= oElement.Radius ? Math.PI : 2.0 * Math.Acos(1.0 - loArc.Nominal / oElement.Radius);
                            return Count(ldSweep / ldStep);
                    }
                }
            }
            throw new CadConvertMakeException(E_CadConvertErrorCode.NoCondition,
                string.Format("No conversion condition fits a {0} of size {1}.", oElement.IsArc ? "arc" : "line", oElement.IsArc ? oElement.Radius : ldLength), null);
        }

        private static int Count(double dParts)
        {
            return Math.Max(1, (int)Math.Ceiling(dParts - 1e-9));
        }

        private static bool HasNeighbour(double[] oPoint, CadElement oSelf, List<CadElement> oElements)
        {
            return oElements.Exists(o => o != oSelf && (Distance(o.PointAt(0.0), oPoint) <= JOIN_TOLERANCE || Distance(o.PointAt(1.0), oPoint) <= JOIN_TOLERANCE));
        }

        private static double Distance(double[] oA, double[] oB)
        {
            double ldX = oA[0] - oB[0];
            double ldY = oA[1] - oB[1];
            return Math.Sqrt(ldX * ldX + ldY * ldY);
        }
    }
}
