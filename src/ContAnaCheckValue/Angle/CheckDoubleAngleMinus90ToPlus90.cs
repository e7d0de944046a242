/*
 * Range checker for an angle from -90 to 90 degrees, with the bounds handed to the base in
 * radians, 4 digits and the Angle value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    public class CheckDoubleAngleMinus90ToPlus90 : CheckDoubleContAna
    {
        public CheckDoubleAngleMinus90ToPlus90(double dData) :
            base(dData,
                    UnitChangeFunction.DegreeToRadian(-90),
                    UnitChangeFunction.DegreeToRadian(90),
                    4,
                    UnitManager.E_ValueType.Angle)
        { }
    }
}
