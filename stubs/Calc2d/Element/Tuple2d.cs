// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Writable pair of X and Z values: the common base of points and vectors.</summary>
    public abstract class Tuple2d : IRTuple2d
    {
        /// <summary>X value.</summary>
        public double X { get; set; }
        /// <summary>Z value.</summary>
        public double Z { get; set; }
    }
}
