/*
 * Double check value that passes every constructor argument to CheckDouble and adds two
 * ISystemConvert helpers. Each helper looks up the unit converter for the value's ValueType.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    /// <summary>
    /// 線解析_カスタム
    /// </summary>
    public class CheckDoubleContAna : CheckDouble, ISystemConvert
    {
        public CheckDoubleContAna(double dData, double dMin, double dMax, int iDigit, UnitManager.E_ValueType eValueType)
            : base(dData, dMin, dMax, iDigit, eValueType)
        {
        }

        /// <summary>
        /// 数値を基本単位の文字列にして返します
        /// </summary>
        /// <returns>文字列</returns>
        public string ToSystemString()
        {
            // Formats the current Data as a string in the system unit of the converter for
            // ValueType.
            return UnitManager.UnitChange(ValueType).ToSystemString(Data);
        }

        /// <summary>
        /// 単位の文字列
        /// </summary>
        /// <returns>単位の文字列</returns>
        public string UnitString()
        {
            // Returns the unit label of that same converter, so it matches the string from
            // ToSystemString.
            return UnitManager.UnitChange(ValueType).UnitString;
        }
    }
}
