// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Converts a value between its stored unit (µm, radian, ...) and the unit shown to the user ("system" unit).
    /// </summary>
    public interface IUnitChange
    {
        /// <summary>Shown digits for nDigit stored digits.</summary>
        int CalcDigit(int nDigit);

        /// <summary>Shown value (rounded to nDigit when nDigit &gt;= 0) to stored value.</summary>
        double FromSystem(double dValue, int nDigit = -1);

        /// <summary>Shown value as text (current culture; degree, minute, second when IsDms) to stored value.</summary>
        double FromSystem(string sValue, int nDigit = -1);

        /// <summary>Stored value to shown value, rounded to nDigit when nDigit &gt;= 0.</summary>
        double ToSystem(double dData, int nDigit = -1);

        /// <summary>Shown value as text with nDigit digits (CalcDigit(4) when negative).</summary>
        string ToSystemString(double dData, int nDigit = -1);

        /// <summary>As ToSystemString, without trailing zeros.</summary>
        string ToSystemStringNonZero(double dData, int nDigit = -1);

        /// <summary>True when angles are shown as degree, minute, second.</summary>
        bool IsDms { get; }

        /// <summary>Unit text.</summary>
        string UnitString { get; }
    }
}
