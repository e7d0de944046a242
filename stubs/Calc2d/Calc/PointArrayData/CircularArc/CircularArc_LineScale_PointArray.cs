// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.CircularArc
{
    /// <summary>Arc error correction of a pivoting arm read by a linear scale.</summary>
    public static class CircularArc_LineScale_PointArray
    {
        /// <summary>
        /// The arm turns by θ with sin θ = Z·dZCoefficient / dArmLength; the tip, at (dArmLength + dLH2, -(dArmHeight + dLV2))
        /// from the pivot, moves by (R(θ) - I) of that vector, which gives the corrected point (X + dx, dz).
        /// </summary>
        public static PointArray2d Calc(IRPointArray2d oPoints, double dArmLength, double dArmHeight, double dZCoefficient, double dLH2, double dLV2)
        {
            var o = new PointArray2d(oPoints.Length());
            double vx = dArmLength + dLH2, vz = -(dArmHeight + dLV2);
            for (int i = 0; i < oPoints.Length(); i++)
            {
                double s = dArmLength == 0.0 ? 0.0 : Math.Max(-1.0, Math.Min(1.0, oPoints[i].Z * dZCoefficient / dArmLength)), c = Math.Sqrt(1.0 - s * s);
                o[i] = new Point2d(oPoints[i].X + (c - 1.0) * vx - s * vz, s * vx + (c - 1.0) * vz);
            }
            return o;
        }
    }
}
