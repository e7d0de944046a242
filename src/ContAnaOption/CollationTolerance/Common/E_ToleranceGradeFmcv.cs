namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 寸法許容差の公差の等級、等級f,m,c,v用の定義
    /// </summary>
    public enum E_ToleranceGradeFmcv
    {
        /// <summary>等級f</summary>
        Grade_f,
        /// <summary>等級m</summary>
        Grade_m,
        /// <summary>等級c</summary>
        Grade_c,
        /// <summary>等級v</summary>
        Grade_v
    }
}
