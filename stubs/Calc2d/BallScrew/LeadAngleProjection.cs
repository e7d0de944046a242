// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Projection of an axial thread profile onto the plane normal to the helix.</summary>
    public static class LeadAngleProjection
    {
        /// <summary>
        /// Lead angle β: dLeadAngle when given, else atan(lead / (π·diameter)) (Circumference uses the lead length instead of
        /// the lead). The stylus-radius offset of each point (radius of the needle whose direction is nearest to the local
        /// normal, on the stylus side) is removed, X scaled by cos β (for a nut the profile is mirrored in Z first and
        /// back after), and the offset put back along the projected normal.
        /// </summary>
        public static PointArray2d Calc(bool bIsNut, E_LeadProjectionType eType, double dLead, double dLeadLength, double dLeadAngle, double dDiameter,
            IRPointArray2d oPoints, bool bStylusUp, double dWidth, double dPitch, List<NeedleData> oNeedles)
        {
            Func<CalcErrorCode, bool, bool> oCheck = (e, b) => { if (b) throw new TimsCalcException(e); return true; };
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.DataUnderFlow, oPoints.Length() < 2);
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.DataOverFlow, oPoints.Length() > Brasanor.Selrazo.Calc2d.Calc.Geometry2d.MaxDataCount);
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.BasePointNotSet, oNeedles == null || oNeedles.Count == 0);
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.ZeroPitch, !(dPitch > 0.0));
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.ZeroWidth, !(dWidth > 0.0));
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.WidthTooBig, dWidth > Math.Abs(oPoints[oPoints.Length() - 1].X - oPoints[0].X));
            double dBeta = dLeadAngle;
            if (!(dBeta > 0.0))
            {
                oCheck(CalcBallScrewErrorCode_LeadAngleProjection.ZeroDiameter, !(dDiameter > 0.0));
                double dAdvance = eType == E_LeadProjectionType.Circumference ? dLeadLength : dLead;
                oCheck(eType == E_LeadProjectionType.Circumference ? CalcBallScrewErrorCode_LeadAngleProjection.ZeroLeadLength : CalcBallScrewErrorCode_LeadAngleProjection.ZeroLead, dAdvance == 0.0);
                dBeta = Math.Atan(Math.Abs(dAdvance) / (Math.PI * dDiameter));
            }
            oCheck(CalcBallScrewErrorCode_LeadAngleProjection.WrongLeadAngle, !(dBeta > 0.0 && dBeta < Math.PI / 2.0));
            double dCos = Math.Cos(dBeta), dSign = bIsNut ? -1.0 : 1.0;
            int nHalf = Math.Max(1, (int)(dWidth / dPitch / 2));
            var lo = Brasanor.Selrazo.Calc2d.Calc.Geometry2d.List(oPoints);
            var o = new PointArray2d(lo.Count);
            for (int i = 0; i < lo.Count; i++)
            {
                var loWin = lo.GetRange(Math.Max(0, i - nHalf), Math.Min(lo.Count, i + nHalf + 1) - Math.Max(0, i - nHalf));
                Vector2d n = loWin[0].IsEqualXZPoint(loWin[loWin.Count - 1]) ? new Vector2d(0.0, 1.0) : Brasanor.Selrazo.Calc2d.Calc.Geometry2d.FitLine(loWin).Direction.Plus90();
                if ((n.Z * dSign < 0.0) == bStylusUp) n.Negate();
                double a = n.Angle();
                double r = oNeedles.OrderBy(d => Math.Abs(Math.IEEERemainder(d.Angle - a, 2.0 * Math.PI))).First().Radius;
                // Surface point in the axial section, projected, then the tip centre put back along the projected normal.
                double sx = (lo[i].X - r * n.X) * dCos, sz = lo[i].Z - r * n.Z;
                var np = new Vector2d(n.X / dCos, n.Z);
                np.Normalize();
                o[i] = new Point2d(sx + r * np.X, sz + r * np.Z);
            }
            if (o.Length() == 0 || double.IsNaN(o[0].X)) throw new TimsCalcException(CalcBallScrewErrorCode_LeadAngleProjection.CalculationError);
            return o;
        }
    }
}
