using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合パラメータの寸法線の種類
    /// </summary>
    public enum E_CollationDimensionLineType
    {
        /// <summary>
        /// 偏差
        /// </summary>
        [EnumResKey("偏差", "Res_Deviation")]
        Deviation,

        /// <summary>
        /// 偏差(公差)
        /// </summary>
        [EnumResKey("偏差(公差)", "Res_DeviationTolerance")]
        DeviationNominal,

        /// <summary>
        /// オーバー量
        /// </summary>
        [EnumResKey("オーバー量", "Res_OverAmount")]
        OverAmount, 

        /// <summary>
        /// オーバー量(公差)
        /// </summary>
        [EnumResKey("オーバー量(公差)", "Res_OverAmountTolerance")]
        OverAmountNominal,
    }
}
