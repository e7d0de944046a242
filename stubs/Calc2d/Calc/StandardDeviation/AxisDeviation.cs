// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of points along X and along Z.</summary>
    public partial class AxisDeviation
    {
        /// <summary>From the spreads of both axes.</summary>
        public AxisDeviation(Deviation oX, Deviation oZ) { X = oX; Z = oZ; }

        /// <summary>Spread of the X values.</summary>
        public Deviation X { get; private set; }
        /// <summary>Spread of the Z values.</summary>
        public Deviation Z { get; private set; }
    }
}
