/*
 * Picks the unit for X input, angle or circumference length; each member's EnumResKey pairs
 * display text with a resource key.
 */
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData
{
    public enum E_XInputUnit
    {
        /// <summary>角度</summary>
        [EnumResKey("角度", "Res_Angle")]
        Angle,
        /// <summary>周長</summary>
        [EnumResKey("周長", "Res_CircuitLength")]
        CircuitLength,
    }
}
