// Stand-in for the maker's CalcSurf surface-calculation library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CalcSurf.CommonCalc.Filter;

namespace Brasanor.Selrazo.CalcSurf.CalcContAna
{
    /// <summary>Input of a profile filter.</summary>
    public interface ICalcFilterContAna
    {
        /// <summary>Cut-off wavelength (same unit as X).</summary>
        double CutOff { get; }
        /// <summary>Profile, X ascending.</summary>
        IRPointArray2d Data2D { get; }
        /// <summary>Most points the filter works on.</summary>
        int MaxDataCount { get; }
        /// <summary>Robust coefficient (robust filter only).</summary>
        double Robust { get; }
        /// <summary>Tension β of the spline (0..1).</summary>
        double Tension { get; }
        /// <summary>Spline or robust spline.</summary>
        E_Filter EKind { get; }
    }
}
