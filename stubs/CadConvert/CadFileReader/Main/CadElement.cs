// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): the line and arc geometry the readers share.
using System;
using System.Collections.Generic;

namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main
{
    /// <summary>
    /// A line or a circular arc read from a CAD file. Read elements are 3D (arcs lie in a plane of constant Z,
    /// counter-clockwise from start to end angle); projected elements are 2D in the profile plane (X, Z), with
    /// the third coordinate unused and a signed sweep.
    /// </summary>
    internal sealed class CadElement
    {
        #region Fields

        /// <summary>True for an arc, false for a line.</summary>
        internal bool IsArc;
        /// <summary>Line start, or arc centre.</summary>
        internal double[] P0 = new double[3];
        /// <summary>Line end (unused for an arc).</summary>
        internal double[] P1 = new double[3];
        /// <summary>Arc radius.</summary>
        internal double Radius;
        /// <summary>Arc start angle (radians).</summary>
        internal double StartAngle;
        /// <summary>Arc sweep (radians, positive counter-clockwise).</summary>
        internal double Sweep;

        #endregion

        #region Making

        /// <summary>A line between two points.</summary>
        internal static CadElement Line(double dX0, double dY0, double dZ0, double dX1, double dY1, double dZ1)
        {
            CadElement loLine = new CadElement();
            loLine.P0 = new double[] { dX0, dY0, dZ0 };
            loLine.P1 = new double[] { dX1, dY1, dZ1 };
            return loLine;
        }

        /// <summary>A counter-clockwise arc in the plane Z = dZ from a start to an end angle (radians).</summary>
        internal static CadElement Arc(double dCx, double dCy, double dZ, double dRadius, double dStart, double dEnd)
        {
            CadElement loArc = new CadElement();
            loArc.IsArc = true;
            loArc.P0 = new double[] { dCx, dCy, dZ };
            loArc.Radius = dRadius;
            loArc.StartAngle = dStart;
            double ldSweep = (dEnd - dStart) % (2.0 * Math.PI);
            loArc.Sweep = ldSweep <= 1e-12 ? ldSweep + 2.0 * Math.PI : ldSweep;
            return loArc;
        }

        #endregion

        #region Projection and geometry

        /// <summary>
        /// The element seen in the profile plane: coordinates iX and iZ (0 = X, 1 = Y, 2 = Z) become X and Z,
        /// scaled by dScale. An arc seen edge-on becomes the line between its ends.
        /// </summary>
        internal CadElement Project(int iX, int iZ, double dScale)
        {
            if (!this.IsArc)
            {
                return Line(this.P0[iX] * dScale, this.P0[iZ] * dScale, 0.0, this.P1[iX] * dScale, this.P1[iZ] * dScale, 0.0);
            }
            if ((iX == 0 && iZ == 1) || (iX == 1 && iZ == 0))
            {
                CadElement loArc = new CadElement();
                loArc.IsArc = true;
                loArc.P0 = new double[] { this.P0[iX] * dScale, this.P0[iZ] * dScale, 0.0 };
                loArc.Radius = this.Radius * dScale;
                // Swapping X and Y mirrors the plane: angles become pi/2 - angle and the sense turns.
                loArc.StartAngle = iX == 0 ? this.StartAngle : Math.PI / 2.0 - this.StartAngle;
                loArc.Sweep = iX == 0 ? this.Sweep : -this.Sweep;
                return loArc;
            }
            double[] loStart = this.PointAt(0.0);
            double[] loEnd = this.PointAt(1.0);
            return Line(loStart[iX] * dScale, loStart[iZ] * dScale, 0.0, loEnd[iX] * dScale, loEnd[iZ] * dScale, 0.0);
        }

        /// <summary>The point at a fraction (0 start, 1 end) of the element.</summary>
        internal double[] PointAt(double dT)
        {
            if (this.IsArc)
            {
                double ldAngle = this.StartAngle + dT * this.Sweep;
                return new double[] { this.P0[0] + this.Radius * Math.Cos(ldAngle), this.P0[1] + this.Radius * Math.Sin(ldAngle), this.P0[2] };
            }
            return new double[] { this.P0[0] + dT * (this.P1[0] - this.P0[0]), this.P0[1] + dT * (this.P1[1] - this.P0[1]), this.P0[2] + dT * (this.P1[2] - this.P0[2]) };
        }

        /// <summary>Length of a line, or arc length of an arc.</summary>
        internal double Length
        {
            get
            {
                if (this.IsArc)
                {
                    return Math.Abs(this.Sweep) * this.Radius;
                }
                double ldX = this.P1[0] - this.P0[0];
                double ldY = this.P1[1] - this.P0[1];
                double ldZ = this.P1[2] - this.P0[2];
                return Math.Sqrt(ldX * ldX + ldY * ldY + ldZ * ldZ);
            }
        }

        /// <summary>The same element run from its end to its start.</summary>
        internal CadElement Reverse()
        {
            CadElement loReversed = (CadElement)this.MemberwiseClone();
            if (this.IsArc)
            {
                loReversed.StartAngle = this.StartAngle + this.Sweep;
                loReversed.Sweep = -this.Sweep;
            }
            else
            {
                loReversed.P0 = this.P1;
                loReversed.P1 = this.P0;
            }
            return loReversed;
        }

        /// <summary>The points (X, Z) of the element divided into a number of equal parts, start and end included.</summary>
        internal List<double[]> Points(int iParts)
        {
            List<double[]> loPoints = new List<double[]>();
            for (int i = 0; i <= iParts; i++)
            {
                loPoints.Add(this.PointAt((double)i / iParts));
            }
            return loPoints;
        }

        #endregion
    }
}
