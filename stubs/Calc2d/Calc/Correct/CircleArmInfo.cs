// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.Correct
{
    /// <summary>Geometry of a circular stylus arm: horizontal and vertical offsets of the tip from the arm end.</summary>
    public partial class CircleArmInfo
    {
        /// <summary>Horizontal offset of the tip.</summary>
        public double LH2 { get; set; }
        /// <summary>Vertical offset of the tip.</summary>
        public double LV2 { get; set; }

        /// <summary>Copies the values of another instance.</summary>
        public void Copy(CircleArmInfo obj) { LH2 = obj.LH2; LV2 = obj.LV2; }
    }
}
