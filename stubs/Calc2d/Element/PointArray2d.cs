// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Fixed-length array of points.</summary>
    public partial class PointArray2d : IRPointArray2d
    {
        private readonly Point2d[] moPoints;

        #region Constructors
        /// <summary>nLength points at the origin.</summary>
        public PointArray2d(int nLength)
        {
            moPoints = new Point2d[nLength];
            for (int i = 0; i < nLength; i++) moPoints[i] = new Point2d();
        }
        /// <summary>Copies of the given points.</summary>
        public PointArray2d(IEnumerable<IRPoint2d> oPoints)
        {
            var lo = new List<Point2d>();
            foreach (var o in oPoints) lo.Add(new Point2d(o));
            moPoints = lo.ToArray();
        }
        /// <summary>Copies of the points of an array.</summary>
        public PointArray2d(IRPointArray2d oPoints) : this(Enumerate(oPoints, 0, oPoints.Length() - 1, 1)) { }
        #endregion

        #region Access
        /// <summary>Point at an index; a point that is not a Point2d is stored as a copy, null marks an unused entry.</summary>
        public IRPoint2d this[int nIndex] { get { return moPoints[nIndex]; } set { moPoints[nIndex] = value == null ? null : value as Point2d ?? new Point2d(value); } }
        /// <summary>Number of points.</summary>
        public int Length() { return moPoints.Length; }
        /// <summary>Point at an index.</summary>
        public Point2d Point(int nIndex) { return moPoints[nIndex]; }
        #endregion

        #region Static helpers
        /// <summary>Points from nFrom to nTo (both included, backwards when nFrom &gt; nTo) taking every nStep-th one.</summary>
        public static PointArray2d FromToPoint(IRPointArray2d oPoints, int nFrom, int nTo, int nStep = 1)
        {
            return new PointArray2d(Enumerate(oPoints, nFrom, nTo, nStep));
        }

        /// <summary>Part of the points: all, the first, last or middle dPercent %, or both ends (dPercent/2 % each).</summary>
        public static PointArray2d PointExtraction(IRPointArray2d oPoints, E_PointArrayGetElementType eType, double dPercent)
        {
            int[] ln = null;
            return PointExtraction(oPoints, eType, dPercent, ref ln);
        }

        /// <summary>As above; nScopeIndex receives the start index of each extracted part in the result.</summary>
        public static PointArray2d PointExtraction(IRPointArray2d oPoints, E_PointArrayGetElementType eType, double dPercent, ref int[] nScopeIndex)
        {
            var lo = new List<IRPoint2d>();
            foreach (int i in ExtractionIndices(oPoints.Length(), eType, dPercent, out nScopeIndex)) lo.Add(oPoints[i]);
            return new PointArray2d(lo);
        }

        /// <summary>Indices of the part that PointExtraction takes; nScopeIndex gets the start of each part.</summary>
        internal static List<int> ExtractionIndices(int nLen, E_PointArrayGetElementType eType, double dPercent, out int[] nScopeIndex)
        {
            int nCount = Math.Max(1, Math.Min(nLen, (int)Math.Round(nLen * dPercent / 100.0)));
            int nHalf = Math.Max(1, nCount / 2);
            var ln = new List<int>();
            nScopeIndex = new[] { 0 };
            switch (eType)
            {
                case E_PointArrayGetElementType.Begin: Range(ln, 0, nCount - 1, nLen); break;
                case E_PointArrayGetElementType.End: Range(ln, nLen - nCount, nLen - 1, nLen); break;
                case E_PointArrayGetElementType.Middle: Range(ln, (nLen - nCount) / 2, (nLen - nCount) / 2 + nCount - 1, nLen); break;
                case E_PointArrayGetElementType.BothSide:
                    Range(ln, 0, nHalf - 1, nLen);
                    nScopeIndex = new[] { 0, ln.Count };
                    Range(ln, nLen - nHalf, nLen - 1, nLen);
                    break;
                default: Range(ln, 0, nLen - 1, nLen); break;
            }
            return ln;
        }

        private static void Range(List<int> ln, int nFrom, int nTo, int nLen)
        {
            for (int i = Math.Max(0, nFrom); i <= Math.Min(nTo, nLen - 1); i++) ln.Add(i);
        }

        /// <summary>Reads an array written by Write.</summary>
        public static PointArray2d Read(BinaryReader oReader)
        {
            var o = new PointArray2d(oReader.ReadInt32());
            for (int i = 0; i < o.Length(); i++) o.moPoints[i] = new Point2d(oReader.ReadDouble(), oReader.ReadDouble());
            return o;
        }

        /// <summary>Writes the count and then X and Z of each point.</summary>
        public static void Write(BinaryWriter oWriter, IRPointArray2d oPoints)
        {
            oWriter.Write(oPoints.Length());
            for (int i = 0; i < oPoints.Length(); i++) { oWriter.Write(oPoints[i].X); oWriter.Write(oPoints[i].Z); }
        }

        /// <summary>Points nFrom..nTo (clamped to the array) taking every nStep-th one.</summary>
        internal static IEnumerable<IRPoint2d> Enumerate(IRPointArray2d oPoints, int nFrom, int nTo, int nStep)
        {
            return Enumerate(i => oPoints[i], oPoints.Length(), nFrom, nTo, nStep);
        }

        /// <summary>Items nFrom..nTo that lie in 0..nLength-1 (backwards when nFrom &gt; nTo), taking every nStep-th one.</summary>
        internal static IEnumerable<T> Enumerate<T>(Func<int, T> oGet, int nLength, int nFrom, int nTo, int nStep)
        {
            int nDir = nFrom > nTo ? -1 : 1;
            for (int i = nFrom; (i - nTo) * nDir <= 0; i += nDir * Math.Max(1, nStep)) if (i >= 0 && i < nLength) yield return oGet(i);
        }
        #endregion
    }
}
