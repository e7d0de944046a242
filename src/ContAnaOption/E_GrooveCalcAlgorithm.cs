using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
    /// <summary>
    /// 溝直角の演算手法
    /// </summary>
    public enum E_GrooveCalcAlgorithm
    {
        /// <summary>溝直角 18世代相当の演算手法</summary>
        [EnumResKey("溝直角'18", "Res_Groove18")]
        Groove18,
        /// <summary>溝直角の演算手法</summary>
        [EnumResKey("溝直角", "Res_Groove")]
        Groove,
        /// <summary>周長展開の演算手法</summary>
        [EnumResKey("周長展開", "Res_Circumference")]
        Circumference,
        /// <summary>溝直角・周長展開共に演算しない</summary>
        [EnumResKey("設定なし", "Res_NotSetting")]
        None
    }
}
