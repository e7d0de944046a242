using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 寸法許容差の公差の等級
    /// </summary>
    public enum E_ToleranceGrade
    {
        /// <summary>等級fH</summary>
        [EnumResKey("fH", "Res_Tolerance_Grade_fH")]
        Grade_fH,
        /// <summary>等級fK</summary>
        [EnumResKey("fK", "Res_Tolerance_Grade_fK")]
        Grade_fK,
        /// <summary>等級fL</summary>
        [EnumResKey("fL", "Res_Tolerance_Grade_fL")]
        Grade_fL,
        /// <summary>等級mH</summary>
        [EnumResKey("mH", "Res_Tolerance_Grade_mH")]
        Grade_mH,
        /// <summary>等級mK</summary>
        [EnumResKey("mK", "Res_Tolerance_Grade_mK")]
        Grade_mK,
        /// <summary>等級mL</summary>
        [EnumResKey("mL", "Res_Tolerance_Grade_mL")]
        Grade_mL,
        /// <summary>等級cH</summary>
        [EnumResKey("cH", "Res_Tolerance_Grade_cH")]
        Grade_cH,
        /// <summary>等級cK</summary>
        [EnumResKey("cK", "Res_Tolerance_Grade_cK")]
        Grade_cK,
        /// <summary>等級cL</summary>
        [EnumResKey("cL", "Res_Tolerance_Grade_cL")]
        Grade_cL,
        /// <summary>等級vH</summary>
        [EnumResKey("vH", "Res_Tolerance_Grade_vH")]
        Grade_vH,
        /// <summary>等級vK</summary>
        [EnumResKey("vK", "Res_Tolerance_Grade_vK")]
        Grade_vK,
        /// <summary>等級vL</summary>
        [EnumResKey("vL", "Res_Tolerance_Grade_vL")]
        Grade_vL,
    }
}
