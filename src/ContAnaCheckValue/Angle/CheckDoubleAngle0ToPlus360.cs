/*
 * Range checker for an angle from 0 to 360 degrees, with the bounds handed to the base in radians,
 * 4 digits and the Angle value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    internal class CheckDoubleAngle0ToPlus360 : CheckDoubleContAna
    {
        public CheckDoubleAngle0ToPlus360(double dData) :
            base(dData,
                    UnitChangeFunction.DegreeToRadian(0),
                    UnitChangeFunction.DegreeToRadian(360),
                    4,
                    UnitManager.E_ValueType.Angle)
        { }
    }
}
