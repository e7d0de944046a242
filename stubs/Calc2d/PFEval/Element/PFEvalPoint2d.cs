// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Design point with its evaluation (normal) direction.</summary>
    public partial class PFEvalPoint2d : Point2d, IRPFEvalPoint2d
    {
        /// <summary>Point (dX, dZ) with direction oDirection (normalised).</summary>
        public PFEvalPoint2d(double dX, double dZ, IRTuple2d oDirection) : base(dX, dZ)
        {
            RWEvalDirection = new Vector2d(oDirection);
            RWEvalDirection.Normalize();
        }
        /// <summary>Point oPoint with direction oDirection (normalised).</summary>
        public PFEvalPoint2d(IRTuple2d oPoint, IRTuple2d oDirection) : this(oPoint.X, oPoint.Z, oDirection) { }

        /// <summary>Evaluation direction, writable.</summary>
        public Vector2d RWEvalDirection { get; set; }
        /// <summary>Evaluation direction.</summary>
        public IRVector2d EvalDirection { get { return RWEvalDirection; } }
    }
}
