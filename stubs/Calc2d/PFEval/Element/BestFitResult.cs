// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>
    /// Result of a best fit, as a coordinate system in which the measured profile matches the design:
    /// Rdg is its origin and Rds its X axis (both in the measured system); Bep and Bang are the same shift and angle.
    /// </summary>
    public partial class BestFitResult
    {
        /// <summary>No move.</summary>
        public BestFitResult() : this(new Vector2d(), 0.0) { }
        /// <summary>Copy of a result.</summary>
        public BestFitResult(BestFitResult o) : this(o.Rdg, o.Bang.Angle) { }
        /// <summary>Origin oOrigin and axis angle dAngle.</summary>
        public BestFitResult(IRTuple2d oOrigin, double dAngle)
        {
            Rdg = new Vector2d(oOrigin);
            Bang = new Angle2d(dAngle);
            Rds = Bang.DirectionCosine();
        }

        /// <summary>Origin of the fitted system.</summary>
        public Vector2d Rdg { get; private set; }
        /// <summary>X axis of the fitted system.</summary>
        public Vector2d Rds { get; private set; }
        /// <summary>Shift (the origin).</summary>
        public Vector2d Bep { get { return new Vector2d(Rdg); } }
        /// <summary>Angle of the X axis.</summary>
        public Angle2d Bang { get; private set; }
    }
}
