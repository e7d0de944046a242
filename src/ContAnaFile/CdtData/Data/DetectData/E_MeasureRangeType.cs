namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>
    /// 測定レンジ
    /// </summary>
    public enum E_MeasureRangeType
    {
        /// <summary> 0.1mm調整</summary>
        Type1,
        /// <summary> 2mm調整</summary>
        Type2,
        /// <summary> 0.1mm標準</summary>
        Type3,
        /// <summary> 2mm標準</summary>
        Type4,
        /// <summary> CMR型○○mm調整(未実装)</summary> 
        Type5,
        /// <summary> CMR型○○mm標準(未実装)</summary>
        Type6
    }
}
