// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Globalization;

namespace Brasanor.Selrazo.Tims.SysCond.DateTime
{
    /// <summary>
    /// Date and time texts in the form of the current culture.
    /// </summary>
    public static class DateTimeManager
    {
        /// <summary>The date of oDate (short form).</summary>
        public static string ToDateSystem(System.DateTime oDate)
        {
            return oDate.ToString("d", CultureInfo.CurrentCulture);
        }

        /// <summary>The time of oDate with seconds (long form).</summary>
        public static string ToTimeStringWithSecond(System.DateTime oDate)
        {
            return oDate.ToString("T", CultureInfo.CurrentCulture);
        }
    }
}
