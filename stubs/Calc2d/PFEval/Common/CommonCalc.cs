// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;

namespace Brasanor.Selrazo.Calc2d.PFEval.Common
{
    /// <summary>Shared calculations on design data.</summary>
    public static class CommonCalc
    {
        /// <summary>
        /// Sets each point's evaluation direction to the unit normal of the profile there (tangent from the neighbours),
        /// on the left of the point order when bLeft, else on the right; DesignDataUnderFlow below 2 points.
        /// </summary>
        public static void CalcNormalVectors(PFEvalPointArray2d oPoints, bool bLeft)
        {
            int n = oPoints.Length();
            if (n < 2) throw new PFEvalException(EvalErrorCode_DesignedDataComparison.DesignDataUnderFlow);
            for (int i = 0; i < n; i++)
            {
                var t = new Vector2d(oPoints[System.Math.Max(0, i - 1)], oPoints[System.Math.Min(n - 1, i + 1)]);
                Vector2d v = t.Plus90();
                if (!bLeft) v.Negate();
                v.Normalize();
                oPoints.Point(i).RWEvalDirection = v;
            }
        }
    }
}
