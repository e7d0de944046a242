/*
 * Sets up a CheckDoubleContAna with bounds of -360 and 360 degrees (converted to radians), the
 * number 4 and the degree value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    public class CheckDoubleAngleMinus360ToPlus360 : CheckDoubleContAna
    {
        public CheckDoubleAngleMinus360ToPlus360(double dData)
            : base(dData, UnitChangeFunction.DegreeToRadian(-360), UnitChangeFunction.DegreeToRadian(360), 4, UnitManager.E_ValueType.E_ValueDegreeStep)
        {
        }
    }
}
