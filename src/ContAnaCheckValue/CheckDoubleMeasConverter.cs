/*
 * Holds a double together with inclusive bounds, a digit count and a unit value type. All of these
 * are validated at construction, and the value is checked again on each assignment. Faults at
 * construction throw CheckValueAbnormalException, while an out-of-range assignment throws
 * CheckValueException. ToSystemString formats the value through the unit converter for its value
 * type.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    public class CheckDoubleMeasConverter : ICheckDouble
    {
        private double mdData;
        /// <summary>
        /// The only constructor overwrites both defaults, so they never apply.
        /// </summary>
        private double mdMax = double.MaxValue;
        private double mdMin = double.MinValue;
        private int miDigit;
        private UnitManager.E_ValueType meValueType;

        public CheckDoubleMeasConverter(double dData, double dMin, double dMax, int iDigit, UnitManager.E_ValueType eValueType)
        {
            if (dMax <= dMin)
            {
                throw new CheckValueAbnormalException("CheckDouble constructor(max <= min).");
            }

            // Both bounds are inclusive, and unlike the Data setter no rounding is applied here.
            if (dData < dMin || dData > dMax)
            {
                throw new CheckValueAbnormalException("CheckDouble constructor(data is out of range).");
            }

            if (iDigit < 0)
            {
                throw new CheckValueAbnormalException("CheckDouble constructor(Digit < 0).");
            }

            if (!Enum.IsDefined(typeof(UnitManager.E_ValueType), eValueType))
            {
                throw new CheckValueAbnormalException("CheckDouble constructor(ValueType is out of range).");
            }

            mdData = dData;
            mdMax = dMax;
            mdMin = dMin;
            miDigit = iDigit;
            meValueType = eValueType;
        }

        /// <summary>
        /// Copies every field from another checker as given, with none of the constructor's
        /// validation.
        /// </summary>
        public void CopyCheckDouble(ICheckDouble obj)
        {
            mdData = obj.Data;
            miDigit = obj.Digit;
            mdMin = obj.Min;
            mdMax = obj.Max;
            meValueType = obj.ValueType;
        }

        /// <summary>
        /// 代表値を単位付きの文字列に変換する
        /// </summary>
        /// <returns>変換した代表値</returns>
        internal string ToSystemString()
        {
            IUnitChange oUnitChange = UnitManager.UnitChange(meValueType);

            // The digit count is passed through the converter's CalcDigit before formatting, and
            // the unit label is appended after the number.
            string sData = oUnitChange.ToSystemString(Data, oUnitChange.CalcDigit(miDigit));
            sData += oUnitChange.UnitString;

            return sData;
        }

        #region ICheckDoubleメンバ

        public double Data
        {
            get
            {
                return mdData;
            }
            set
            {
                // 利用側で丸めなくてもいいようにここで丸めて範囲チェックする。
                double rounddata = UnitChangeFunction.ToRound(value, this.Digit);
                double roundMax = UnitChangeFunction.ToRound(mdMax, this.Digit);
                double roundMin = UnitChangeFunction.ToRound(mdMin, this.Digit);

                // The bounds are rounded as well, so a value that rounds to a bound is accepted
                // while the unrounded value is stored. With Digit 4 and Max 1, setting 1.00004
                // passes if ToRound yields 1, and 1.00004 is kept.
                if (rounddata < roundMin || rounddata > roundMax)
                {
                    throw new CheckValueException("CheckDouble.Data(data is out of range).");
                }
                mdData = value;
            }
        }

        public int Digit
        {
            get { return miDigit; }
        }

        public double Max
        {
            get { return mdMax; }
        }

        public double Min
        {
            get { return mdMin; }
        }

        public UnitManager.E_ValueType ValueType
        {
            get { return meValueType; }
        }

        #endregion
    }
}
