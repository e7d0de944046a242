// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Unit conversions: µm, mm, inch, pixel, radian, degree and degree-minute-second texts; rounding.
    /// </summary>
    public static class UnitChangeFunction
    {
        #region Constant
        private const double MM_PER_INCH = 25.4;
        private const float DEFAULT_DPI = 96f;
        #endregion

        #region Length
        /// <summary>mm to µm.</summary>
        public static double MMToUM(double dMM)
        {
            return dMM * 1000.0;
        }

        /// <summary>µm to mm.</summary>
        public static double UMToMM(double dUM)
        {
            return dUM / 1000.0;
        }

        /// <summary>inch to mm.</summary>
        public static double InchToMM(double dInch)
        {
            return dInch * MM_PER_INCH;
        }

        /// <summary>inch to µm.</summary>
        public static double InchToUM(double dInch)
        {
            return MMToUM(InchToMM(dInch));
        }

        /// <summary>µm to inch.</summary>
        public static double UMToInch(double dUM)
        {
            return UMToMM(dUM) / MM_PER_INCH;
        }

        /// <summary>mm to whole pixels at fDpi.</summary>
        public static int MMtoPixel(double dMM, float fDpi)
        {
            return (int)Math.Round(dMM * fDpi / MM_PER_INCH);
        }

        /// <summary>Pixels to mm at fDpi (96 when not given).</summary>
        public static double PixeltoMM(double dPixel, float fDpi = DEFAULT_DPI)
        {
            return dPixel * MM_PER_INCH / fDpi;
        }

        /// <summary>Pixels to µm at 96 dpi.</summary>
        public static double PixeltoUM(this double dPixel)
        {
            return MMToUM(PixeltoMM(dPixel));
        }

        /// <summary>Whole pixels to µm at 96 dpi.</summary>
        public static double PixeltoUM(this int nPixel)
        {
            return PixeltoUM((double)nPixel);
        }
        #endregion

        #region Angle
        /// <summary>degree to radian.</summary>
        public static double DegreeToRadian(double dDegree)
        {
            return dDegree * Math.PI / 180.0;
        }

        /// <summary>radian to degree.</summary>
        public static double RadianToDegree(double dRadian)
        {
            return dRadian * 180.0 / Math.PI;
        }

        /// <summary>Degrees as a degree, minute, second text in the form eFormat.</summary>
        public static string DegToDms(double dDegree, E_DmsFormat eFormat)
        {
            int nSecondDigit = eFormat == E_DmsFormat.DMSSE ? 1 : 0;
            double dSeconds = ToRound(Math.Abs(dDegree) * 3600.0, nSecondDigit);
            int nDegree = (int)(dSeconds / 3600.0);
            int nMinute = (int)((dSeconds - nDegree * 3600.0) / 60.0);
            double dSecond = dSeconds - nDegree * 3600.0 - nMinute * 60.0;
            string sPad = eFormat == E_DmsFormat.Symbol ? "0" : "00";
            return (dDegree < 0 && dSeconds > 0 ? "-" : "") + nDegree.ToString(eFormat == E_DmsFormat.HHHMMSS ? "000" : "0") + UnitStringDefine.Degree83
                + nMinute.ToString(sPad) + "'" + dSecond.ToString(sPad + (nSecondDigit > 0 ? ".0" : ""), CultureInfo.CurrentCulture) + "\"";
        }

        /// <summary>A degree, minute, second text (numbers in that order, any separators) to degrees.</summary>
        public static double DmsToDeg(string sDms)
        {
            MatchCollection oNumbers = Regex.Matches(sDms ?? string.Empty, @"\d+(?:[.,]\d*)?");
            double dDegree = 0.0;
            for (int i = 0; i < oNumbers.Count && i < 3; i++)
            {
                dDegree += double.Parse(oNumbers[i].Value.Replace(',', '.'), CultureInfo.InvariantCulture) / Math.Pow(60.0, i);
            }
            return sDms != null && sDms.TrimStart().StartsWith("-") ? -dDegree : dDegree;
        }
        #endregion

        #region Round
        /// <summary>dValue rounded half away from zero to nDigit decimals.</summary>
        public static double ToRound(double dValue, int nDigit)
        {
            return Math.Round(dValue, Math.Min(Math.Max(nDigit, 0), 15), MidpointRounding.AwayFromZero);
        }

        /// <summary>dValue rounded to nDigit decimals as text (current culture).</summary>
        public static string ToRoundString(double dValue, int nDigit)
        {
            return ToRound(dValue, nDigit).ToString("F" + Math.Max(nDigit, 0), CultureInfo.CurrentCulture);
        }
        #endregion
    }
}
