// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Fixed-length array of design points.</summary>
    public partial class PFEvalPointArray2d : IRPointArray2d, IRPFEvalPointArray2d
    {
        private readonly PFEvalPoint2d[] moPoints;

        /// <summary>nLength points at the origin with direction +Z.</summary>
        public PFEvalPointArray2d(int nLength)
        {
            moPoints = new PFEvalPoint2d[nLength];
            for (int i = 0; i < nLength; i++) moPoints[i] = new PFEvalPoint2d(0.0, 0.0, new Vector2d(0.0, 1.0));
        }
        /// <summary>Copies of the points of an array.</summary>
        public PFEvalPointArray2d(IRPFEvalPointArray2d oPoints) : this(Enumerate(oPoints, 0, oPoints.Length() - 1, 1)) { }
        private PFEvalPointArray2d(IEnumerable<IRPFEvalPoint2d> oPoints)
        {
            var lo = new List<PFEvalPoint2d>();
            foreach (var o in oPoints) lo.Add(new PFEvalPoint2d(o, o.EvalDirection));
            moPoints = lo.ToArray();
        }

        /// <summary>Point at an index.</summary>
        public IRPFEvalPoint2d this[int nIndex] { get { return moPoints[nIndex]; } set { moPoints[nIndex] = value as PFEvalPoint2d ?? new PFEvalPoint2d(value, value.EvalDirection); } }
        IRPoint2d IRPointArray2d.this[int nIndex] { get { return moPoints[nIndex]; } }
        /// <summary>Number of points.</summary>
        public int Length() { return moPoints.Length; }
        /// <summary>Point at an index.</summary>
        public PFEvalPoint2d Point(int nIndex) { return moPoints[nIndex]; }

        /// <summary>Points nFrom..nTo (both included) taking every nStep-th one.</summary>
        public static PFEvalPointArray2d PointFromTo(IRPFEvalPointArray2d oPoints, int nFrom, int nTo, int nStep = 1)
        {
            return new PFEvalPointArray2d(Enumerate(oPoints, nFrom, nTo, Math.Max(1, nStep)));
        }

        /// <summary>Part of the points: all, the first, last or middle dPercent %, or both ends (dPercent/2 % each).</summary>
        public static IRPFEvalPointArray2d PointExtraction(IRPFEvalPointArray2d oPoints, E_PFEvalGetElementType eType, double dPercent)
        {
            int[] ln;
            var lo = new List<IRPFEvalPoint2d>();
            foreach (int i in PointArray2d.ExtractionIndices(oPoints.Length(), (E_PointArrayGetElementType)Enum.Parse(typeof(E_PointArrayGetElementType), eType.ToString()), dPercent, out ln)) lo.Add(oPoints[i]);
            return new PFEvalPointArray2d(lo);
        }

        private static IEnumerable<IRPFEvalPoint2d> Enumerate(IRPFEvalPointArray2d oPoints, int nFrom, int nTo, int nStep)
        {
            return PointArray2d.Enumerate(i => oPoints[i], oPoints.Length(), nFrom, nTo, nStep);
        }
    }
}
