using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 角部で入り・抜け穴の測定データの無視区間を指定の有効・無効を指定する。
    /// </summary>
    public enum E_ToleranceChamferLength
    {
        /// <summary>[無効]</summary>
        [EnumResKey("無効", "Res_Tolerance_Disable")]
        Disable,
        /// <summary>[有効]</summary>
        [EnumResKey("有効", "Res_Tolerance_Enable")]
        Enable
    }
}
