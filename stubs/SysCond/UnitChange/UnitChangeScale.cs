// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// A unit change that multiplies by a factor: shown = stored * Factor.
    /// </summary>
    public class UnitChangeScale : IUnitChange
    {
        #region Field
        private readonly double mdFactor;
        private readonly string msUnit;
        private readonly int mnDigitOffset;
        #endregion

        #region Constructor
        /// <summary>Shown = stored * dFactor, with unit sUnit and nDigitOffset more shown digits.</summary>
        public UnitChangeScale(double dFactor, string sUnit, int nDigitOffset)
        {
            mdFactor = dFactor;
            msUnit = sUnit;
            mnDigitOffset = nDigitOffset;
        }
        #endregion

        #region Property
        /// <summary>Shown = stored * Factor.</summary>
        protected virtual double Factor
        {
            get { return mdFactor; }
        }

        /// <summary>Shown digits minus stored digits.</summary>
        protected virtual int DigitOffset
        {
            get { return mnDigitOffset; }
        }

        /// <summary>True when angles are shown as degree, minute, second.</summary>
        public virtual bool IsDms
        {
            get { return false; }
        }

        /// <summary>Unit text.</summary>
        public virtual string UnitString
        {
            get { return msUnit; }
        }
        #endregion

        #region Method
        /// <summary>Shown digits for nDigit stored digits.</summary>
        public int CalcDigit(int nDigit)
        {
            return System.Math.Max(0, nDigit + DigitOffset);
        }

        /// <summary>Shown value (rounded to nDigit when nDigit &gt;= 0) to stored value.</summary>
        public double FromSystem(double dValue, int nDigit = -1)
        {
            return (nDigit < 0 ? dValue : UnitChangeFunction.ToRound(dValue, nDigit)) / Factor;
        }

        /// <summary>Shown value as text (current culture; degree, minute, second when IsDms) to stored value; bad text throws FormatException.</summary>
        public double FromSystem(string sValue, int nDigit = -1)
        {
            return FromSystem(IsDms ? UnitChangeFunction.DmsToDeg(sValue) : double.Parse(sValue, DecimalSeparator.NumberFormat), nDigit);
        }

        /// <summary>Stored value to shown value, rounded to nDigit when nDigit &gt;= 0.</summary>
        public double ToSystem(double dData, int nDigit = -1)
        {
            return nDigit < 0 ? dData * Factor : UnitChangeFunction.ToRound(dData * Factor, nDigit);
        }

        /// <summary>Shown value as text with nDigit digits (CalcDigit(4) when negative); degree, minute, second when IsDms.</summary>
        public string ToSystemString(double dData, int nDigit = -1)
        {
            return IsDms ? UnitChangeFunction.DegToDms(ToSystem(dData), E_DmsFormat.DMSSE) : UnitChangeFunction.ToRoundString(ToSystem(dData), nDigit < 0 ? CalcDigit(4) : nDigit);
        }

        /// <summary>As ToSystemString, without trailing zeros.</summary>
        public string ToSystemStringNonZero(double dData, int nDigit = -1)
        {
            string sText = ToSystemString(dData, nDigit);
            string sSeparator = DecimalSeparator.CurrentDecimalSeparator;
            return IsDms || !sText.Contains(sSeparator) ? sText : sText.TrimEnd('0').TrimEnd(sSeparator.ToCharArray());
        }
        #endregion
    }
}
