// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;

namespace Brasanor.Selrazo.Calc2d.PFEval.BestFit
{
    /// <summary>Receives the end of a best fit.</summary>
    public delegate void BestFitCalcEnd(ErrorCode eErrorCode, BestFitResult oResult);
    /// <summary>Receives a step of a best fit.</summary>
    public delegate void BestFitProgress(ProgressStatus eStatus, BestFitResult oResult);

    /// <summary>
    /// Least-squares best fit of a measured profile onto design points: Gauss-Newton steps on the deviations
    /// along the design points' evaluation directions, moving only what the settings allow.
    /// </summary>
    public partial class BestFitCalc
    {
        private const int MaxIteration = 200;
        private readonly BestFitSettings moSettings;
        private volatile bool mbStop;

        /// <summary>Fit with the given settings.</summary>
        public BestFitCalc(BestFitSettings oSettings) { moSettings = oSettings; }

        /// <summary>Raised once at the end.</summary>
        public event BestFitCalcEnd CalcEnd;
        /// <summary>Raised after each step with the result so far.</summary>
        public event BestFitProgress Progress;

        /// <summary>Asks the running fit to stop; it ends with ErrorCode.Stop.</summary>
        public void Stop() { mbStop = true; }

        /// <summary>Runs the fit and raises CalcEnd.</summary>
        public void Calculate(DesignProfileInfo oDesign, MeasureProfileInfo oMeasure)
        {
            mbStop = false;
            IRPointArray2d m = oMeasure.MeasuredDataArray;
            PFEvalPointArray2d d = oDesign.DesignedData;
            // q = R(phi) p + t maps measured points onto the design; the fitted system is its inverse.
            double phi = 0.0, tx = 0.0, tz = 0.0;
            if (moSettings.AdjustMainAxis && moSettings.Rotate) phi = Calc.Geometry2d.FitLine(Calc.Geometry2d.List(d)).Direction.Angle() - Calc.Geometry2d.FitLine(Calc.Geometry2d.List(m)).Direction.Angle();
            if (moSettings.AdjustGravityCenter)
            {
                Point2d gm = Calc.Point.Point.Point_PointArray.Calc(m), gd = Calc.Point.Point.Point_PointArray.Calc(d);
                if (moSettings.MoveX) tx = gd.X - (Math.Cos(phi) * gm.X - Math.Sin(phi) * gm.Z);
                if (moSettings.MoveZ) tz = gd.Z - (Math.Sin(phi) * gm.X + Math.Cos(phi) * gm.Z);
            }
            ErrorCode e = ErrorCode.MaximumCount;
            for (int nIter = 0; nIter < MaxIteration; nIter++)
            {
                if (mbStop) { e = ErrorCode.Stop; break; }
                // Measured points mapped by the current move; each design point gives one row of the normal equations.
                var oMoved = new PointArray2d(m.Length());
                for (int i = 0; i < m.Length(); i++) oMoved[i] = new Point2d(Math.Cos(phi) * m[i].X - Math.Sin(phi) * m[i].Z + tx, Math.Sin(phi) * m[i].X + Math.Cos(phi) * m[i].Z + tz);
                var oMovedInfo = new MeasureProfileInfo(oMoved, new List<int>(oMeasure.Discontinuity));
                var a = new double[3, 3];
                var g = new double[3];
                int nPairs = 0;
                for (int i = 0; i < d.Length(); i++)
                {
                    double dev;
                    if (!DesignedDataComparison.Deviation(d[i], d[i].EvalDirection, oMovedInfo, null, moSettings.BorderWidth, out dev)) continue;
                    // The measured crossing q = p + dev·n moves with the profile; its residual is n·(q - p) = dev.
                    double nx = d[i].EvalDirection.X, nz = d[i].EvalDirection.Z, qx = d[i].X + dev * nx - tx, qz = d[i].Z + dev * nz - tz;
                    double[] j = { moSettings.MoveX ? nx : 0.0, moSettings.MoveZ ? nz : 0.0, moSettings.Rotate ? -nx * qz + nz * qx : 0.0 };
                    for (int r = 0; r < 3; r++) { g[r] += j[r] * dev; for (int c = 0; c < 3; c++) a[r, c] += j[r] * j[c]; }
                    nPairs++;
                }
                if (nPairs == 0) { e = ErrorCode.StepLimit; break; }
                for (int r = 0; r < 3; r++) if (a[r, r] == 0.0) a[r, r] = 1.0;
                double[] s = Calc.Geometry2d.Solve(a, g) ?? new[] { double.NaN, 0.0, 0.0 };
                if (double.IsNaN(s[0] + s[1] + s[2])) { e = ErrorCode.NaN; break; }
                tx -= s[0]; tz -= s[1]; phi -= s[2];
                if (Math.Abs(phi) > Math.PI / 2.0) { e = ErrorCode.OverRotato; break; }
                RaiseProgress(ProgressStatus.Result, phi, tx, tz);
                if (Math.Sqrt(s[0] * s[0] + s[1] * s[1]) <= moSettings.MoveStepLimit && Math.Abs(s[2]) <= Math.Max(moSettings.RotationStepLimit, 1e-12)) { e = ErrorCode.NoError; break; }
            }
            var o = CalcEnd;
            if (o != null) o(e, Result(phi, tx, tz));
        }

        private void RaiseProgress(ProgressStatus e, double phi, double tx, double tz)
        {
            var o = Progress;
            if (o != null) o(e, Result(phi, tx, tz));
        }

        private static BestFitResult Result(double phi, double tx, double tz)
        {
            // Inverse of q = R(phi) p + t: origin -R(-phi) t, X axis at angle -phi.
            return new BestFitResult(new Vector2d(-(Math.Cos(phi) * tx + Math.Sin(phi) * tz), -(-Math.Sin(phi) * tx + Math.Cos(phi) * tz)), -phi);
        }
    }
}
