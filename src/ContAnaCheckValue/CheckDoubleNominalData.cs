/*
 * Holds a double with no range limit, since its bounds are double.MinValue and double.MaxValue. It
 * exposes its system-unit text and its unit label, both taken from the converter for its
 * ValueType.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    public class CheckDoubleNominalData : CheckDouble, ISystemConvert
    {
        public CheckDoubleNominalData(double dData, int iDigit, UnitManager.E_ValueType eValueType) 
            : base(dData, double.MinValue, double.MaxValue, iDigit, eValueType)
        {
        }

        public string ToSystemString()
        {
            return UnitManager.UnitChange(this.ValueType).ToSystemString(this.Data);
        }

        public string UnitString()
        {
            return UnitManager.UnitChange(this.ValueType).UnitString;
        }
    }
}
