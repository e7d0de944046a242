// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a double setting kept between a minimum and a maximum, compared at its digits.
    /// </summary>
    [Serializable]
    public class CheckDouble : ICheckDouble
    {
        #region Field
        private double mdData;
        private double mdMin = double.MinValue;
        private double mdMax = double.MaxValue;
        private int mnDigit;
        private UnitManager.E_ValueType meValueType;
        #endregion

        #region Constructor
        /// <summary>For XmlSerializer: the whole double range.</summary>
        public CheckDouble()
        {
        }

        /// <summary>Holds dData, which must lie in [dMin, dMax] (dMin &lt; dMax, nDigit &gt;= 0).</summary>
        public CheckDouble(double dData, double dMin, double dMax, int nDigit, UnitManager.E_ValueType eValueType)
        {
            string sFault = dMax <= dMin ? "max <= min" : (dData < dMin || dData > dMax) ? "data is out of range" : nDigit < 0 ? "Digit < 0" : null;
            if (sFault != null)
            {
                throw new CheckValueAbnormalException("CheckDouble constructor(" + sFault + ").");
            }
            mdData = dData;
            mdMin = dMin;
            mdMax = dMax;
            mnDigit = nDigit;
            meValueType = eValueType;
        }
        #endregion

        #region Property
        /// <summary>The value; the range is checked on values rounded to Digit, a value outside throws CheckValueException.</summary>
        public double Data
        {
            get { return mdData; }
            set
            {
                double dRound = UnitChangeFunction.ToRound(value, mnDigit);
                if (dRound < UnitChangeFunction.ToRound(mdMin, mnDigit) || dRound > UnitChangeFunction.ToRound(mdMax, mnDigit))
                {
                    throw new CheckValueException("CheckDouble.Data(data is out of range).");
                }
                mdData = value;
            }
        }

        /// <summary>Digits after the decimal point.</summary>
        public int Digit
        {
            get { return mnDigit; }
        }

        /// <summary>The upper limit.</summary>
        public double Max
        {
            get { return mdMax; }
        }

        /// <summary>The lower limit.</summary>
        public double Min
        {
            get { return mdMin; }
        }

        /// <summary>The kind of value, which picks its unit.</summary>
        public UnitManager.E_ValueType ValueType
        {
            get { return meValueType; }
        }
        #endregion
    }
}
