// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Globalization;

namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Decimal separator of the current culture and of files (always ".").
    /// </summary>
    public static class DecimalSeparator
    {
        /// <summary>Decimal separator of the current culture.</summary>
        public static string CurrentDecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>Number format of files (invariant).</summary>
        public static IFormatProvider DefaultNumberFormat
        {
            get { return CultureInfo.InvariantCulture.NumberFormat; }
        }

        /// <summary>Number format of the current culture.</summary>
        public static IFormatProvider NumberFormat
        {
            get { return CultureInfo.CurrentCulture.NumberFormat; }
        }

        /// <summary>sText with the current decimal separator replaced by ".".</summary>
        public static string ToDefaultDecSeparator(string sText)
        {
            return sText == null ? null : sText.Replace(CurrentDecimalSeparator, ".");
        }
    }
}
