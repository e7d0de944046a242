/*
 * Sets up a CheckDoubleContAna with bounds of 0 and 180 degrees (converted to radians), the number
 * 4 and the degree value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    public class CheckDoubleAngle0ToPlus180 : CheckDoubleContAna
    {
        public CheckDoubleAngle0ToPlus180(double dData)
            : base(dData, UnitChangeFunction.DegreeToRadian(0), UnitChangeFunction.DegreeToRadian(180), 4, UnitManager.E_ValueType.E_ValueDegreeStep)
        {
        }
    }
}
