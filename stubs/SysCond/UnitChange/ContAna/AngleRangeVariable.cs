// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna
{
    /// <summary>
    /// The range setting of the shown angles.
    /// </summary>
    public class AngleRangeVariable
    {
        /// <summary>Range in which angles are shown.</summary>
        public E_AngleRange AngleRange { get; set; }
    }
}
