using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 寸法線設定パラメータ 印刷種類
    /// </summary>
    public enum E_DimensionLineType
    {
        /// <summary>
        /// 実測値
        /// </summary>
        [EnumResKey("実測値", "Res_MeasureValue")]
        MeasureValue,

        /// <summary>
        /// 実測値(設計値、公差)
        /// </summary>
        [EnumResKey("実測値(設計値、公差)", "Res_MeasureValueNominal")]
        MeasureValueNominal,

        /// <summary>
        /// 偏差
        /// </summary>
        [EnumResKey("偏差", "Res_Deviation")]
        Deviation,

        /// <summary>
        /// 偏差(設計値、公差)
        /// </summary>
        [EnumResKey("偏差(設計値、公差)", "Res_DeviationNominal")]
        DeviationNominal,

        /// <summary>
        /// オーバー量
        /// </summary>
        [EnumResKey("オーバー量", "Res_OverAmount")]
        OverAmount,

        /// <summary>
        /// オーバー量(設計値、公差)
        /// </summary>
        [EnumResKey("オーバー量(設計値、公差)", "Res_OverAmountNominal")]
        OverAmountNominal
    }
}
