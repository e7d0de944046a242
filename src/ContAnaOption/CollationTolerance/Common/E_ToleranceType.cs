using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 許容差設定 種類
    /// </summary>
    public enum E_ToleranceType
    {
        /// <summary>
        /// ISO2768
        /// </summary>
        [EnumResKey("ISO2768", "Res_Tolerance_ISO2768")]
        ISO2768,

        /// <summary>
        /// カスタム
        /// </summary>
        [EnumResKey("カスタム", "Res_Tolerance_Custom")]
        Custom,
    }
}
