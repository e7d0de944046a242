// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// A double setting with range, digits and value type.
    /// </summary>
    public interface ICheckDouble
    {
        /// <summary>The value.</summary>
        double Data { get; set; }

        /// <summary>Digits after the decimal point.</summary>
        int Digit { get; }

        /// <summary>The upper limit.</summary>
        double Max { get; }

        /// <summary>The lower limit.</summary>
        double Min { get; }

        /// <summary>The kind of value, which picks its unit.</summary>
        UnitManager.E_ValueType ValueType { get; }
    }
}
