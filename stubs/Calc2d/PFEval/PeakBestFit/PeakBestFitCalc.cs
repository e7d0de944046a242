// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Calc2d.PFEval.PeakBestFit
{
    /// <summary>
    /// Peak best fit of selected profile points (e.g. an asphere apex): repeatedly fits z = a + b·x + c·x² + d·x³,
    /// moves the origin to the apex and turns the axis by the tilt d / (2c²) until both steps fall below the limits.
    /// </summary>
    public partial class PeakBestFitCalc
    {
        /// <summary>How a peak best fit ended.</summary>
        public enum PeakBestFitError
        {
            /// <summary>Converged.</summary>
            NoError,
            /// <summary>Stopped by the user.</summary>
            ManualCancel,
            /// <summary>Not converged within the iteration limit.</summary>
            MaxIteration,
            /// <summary>The rotation limit is not usable.</summary>
            NoInversionAngle,
            /// <summary>The shift limit is not usable.</summary>
            NoInversionLength,
            /// <summary>No measured points.</summary>
            NoMasuredPoints,
            /// <summary>Too few selected points (or no peak in them).</summary>
            NoSlectedPoints
        }

        /// <summary>Kind of a progress report.</summary>
        public enum PeakBestFitProgressState
        {
            /// <summary>One step done; the result holds that step's move.</summary>
            CalcProgress
        }

        /// <summary>Receives the end of the fit with the total move.</summary>
        public delegate void CalcEndHandler(PeakBestFitError eError, PeakBestFitResult oResult);
        /// <summary>Receives each step's move.</summary>
        public delegate void ProgressHandler(PeakBestFitProgressState eState, PeakBestFitResult oResult);

        private const int MaxIteration = 100;
        private readonly double mdLengthLimit, mdAngleLimit;
        private readonly IRPointArray2d moPoints;
        private volatile bool mbStop;

        /// <summary>Fit of oPoints, converged when a shift step is below dLengthLimit and a turn below dAngleLimit.</summary>
        public PeakBestFitCalc(double dLengthLimit, double dAngleLimit, IRPointArray2d oPoints) { mdLengthLimit = dLengthLimit; mdAngleLimit = dAngleLimit; moPoints = oPoints; }

        /// <summary>Raised once at the end.</summary>
        public event CalcEndHandler CalcEnd;
        /// <summary>Raised after each step.</summary>
        public event ProgressHandler Progress;

        /// <summary>Asks the running fit to stop; it ends with ManualCancel.</summary>
        public void Stop() { mbStop = true; }

        /// <summary>Runs the fit and raises CalcEnd.</summary>
        public void Calculate()
        {
            mbStop = false;
            var oTotal = new Coord2dInfo();
            PeakBestFitError e = PeakBestFitError.MaxIteration;
            if (moPoints == null || moPoints.Length() == 0) e = PeakBestFitError.NoMasuredPoints;
            else if (moPoints.Length() < 4) e = PeakBestFitError.NoSlectedPoints;
            else if (!(mdAngleLimit > 0.0)) e = PeakBestFitError.NoInversionAngle;
            else if (!(mdLengthLimit > 0.0)) e = PeakBestFitError.NoInversionLength;
            else
            {
                for (int nIter = 0; nIter < MaxIteration; nIter++)
                {
                    if (mbStop) { e = PeakBestFitError.ManualCancel; break; }
                    double[] c = Cubic(PointArray_PointArray.CalcCreateC1toC2(oTotal, moPoints));
                    if (c == null || c[2] == 0.0) { e = PeakBestFitError.NoSlectedPoints; break; }
                    double x = -c[1] / (2.0 * c[2]), dTurn = Math.Atan(c[3] / (2.0 * c[2] * c[2]));
                    var oStep = new PeakBestFitResult { MoveParalell = new Vector2d(x, c[0] + c[1] * x + c[2] * x * x + c[3] * x * x * x), MoveAngle = new Angle2d(dTurn) };
                    // The step is given in the current fitted system; turn it into the measured system.
                    oTotal = new Coord2dInfo(PointArray_PointArray.CalcCreateC2toC1(oTotal, new Point2d(oStep.MoveParalell)), new Angle2d(oTotal.RWVector.Angle() + dTurn).DirectionCosine());
                    var o = Progress;
                    if (o != null) o(PeakBestFitProgressState.CalcProgress, oStep);
                    if (oStep.MoveParalell.Length() < mdLengthLimit && Math.Abs(dTurn) < mdAngleLimit) { e = PeakBestFitError.NoError; break; }
                }
            }
            var oEnd = CalcEnd;
            if (oEnd != null) oEnd(e, new PeakBestFitResult { MoveParalell = new Vector2d(oTotal.OriginPoint), MoveAngle = new Angle2d(oTotal.RWVector.Angle()) });
        }

        /// <summary>Least-squares coefficients a, b, c, d of z = a + b·x + c·x² + d·x³; null when singular.</summary>
        private static double[] Cubic(IRPointArray2d oPoints)
        {
            var lo = new List<KeyValuePair<double[], double>>();
            for (int i = 0; i < oPoints.Length(); i++)
            {
                double x = oPoints[i].X;
                lo.Add(new KeyValuePair<double[], double>(new[] { 1.0, x, x * x, x * x * x }, oPoints[i].Z));
            }
            return Calc.Geometry2d.LeastSquares(lo, 4);
        }
    }
}
