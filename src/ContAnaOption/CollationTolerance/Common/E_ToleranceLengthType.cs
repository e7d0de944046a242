using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 許容差設定 種類
    /// </summary>
    public enum E_ToleranceLengthType
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// 長さ寸法
        /// </summary>
        [EnumResKey("長さ寸法", "Res_Tolerance_LengthType")]
        Length,

        /// <summary>
        /// 長さ寸法・振れ円周
        /// </summary>
        LengthAndRunoutCircumference,

        /// <summary>
        /// 角度寸法
        /// </summary>
        [EnumResKey("角度寸法", "Res_Tolerance_AngleType")]
        Angle,

        /// <summary>
        /// 真直度・平行度
        /// </summary>
        [EnumResKey("真直度・平行度", "Res_Tolerance_StraightnessAndParallelismType")]
        StraightnessAndParallelism,

        /// <summary>
        /// 振れ円周
        /// </summary>
        [EnumResKey("角度寸法", "Res_Tolerance_RunoutCircumferenceType")]
        RunoutCircumference,

        /// <summary>
        /// 演算
        /// </summary>
        [EnumResKey("演算", "Res_Tolerance_OperationType")]
        Operation,

        /// <summary>
        /// 率
        /// </summary>
        [EnumResKey("率", "Res_Tolerance_RatioType")]
        Ratio,
    }
}
