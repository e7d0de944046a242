/*
 * Range checker for an angle from -180 to 180 degrees, with the bounds handed to the base in
 * radians, 4 digits and the Angle value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    public class CheckDoubleAngleMinus180ToPlus180 : CheckDoubleContAna
    {
        public CheckDoubleAngleMinus180ToPlus180(double dData) :
            base(dData,
                    UnitChangeFunction.DegreeToRadian(-180),
                    UnitChangeFunction.DegreeToRadian(180),
                    4,
                    UnitManager.E_ValueType.Angle)
        { }
    }
}
