// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Forms of degree, minute, second texts.
    /// </summary>
    public enum E_DmsFormat
    {
        /// <summary>d°mm'ss"</summary>
        DDMMSS,
        /// <summary>d°mm'ss.s" (seconds with one decimal)</summary>
        DMSSE,
        /// <summary>ddd°mm'ss" (three-digit degrees)</summary>
        HHHMMSS,
        /// <summary>d°mm'ss" (whole seconds)</summary>
        IntegerSecond,
        /// <summary>d°m's" (no padding)</summary>
        Symbol
    }
}
