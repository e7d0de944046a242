/*
 * Checker for nonzero numeric text whose number comes from the unit converter for its value type,
 * so the inherited range and zero checks apply to the converted value.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential
{
    /// <summary>
    /// -double.MaxValue～double.MaxValue(ただし、0以外)の数値
    /// </summary>
    public class CheckStringExponentialFullZeroUnit : CheckStringExponentialFullZero
    {
        private readonly UnitManager.E_ValueType meValueType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckStringExponentialFullZeroUnit(string sData, int iMinLength, int iMaxLength, UnitManager.E_ValueType eValueType)
            : base(sData, iMinLength, iMaxLength)
        {
            meValueType = eValueType;
        }

        public override double ToDouble
        {
            get
            {
                // Converts the text through FromSystem with 15 digits instead of double.Parse,
                // while the constructor's range test still uses plain parsing.
                return UnitManager.UnitChange(meValueType).FromSystem(Data, 15);
            }
        }

        public string UnitString()
        {
            return UnitManager.UnitChange(meValueType).UnitString;
        }
    }
}
