namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
    /// <summary>
    /// 寸法許容差の公差の等級、等級HKL用の定義
    /// </summary>
    public enum E_ToleranceGradeHkl
    {
        /// <summary>等級H</summary>
        Grade_H,
        /// <summary>等級K</summary>
        Grade_K,
        /// <summary>等級L</summary>
        Grade_L,
    }
}
