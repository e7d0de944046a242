using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    ///         演算方法
    /// </summary>
    public enum E_CollationType
    {
        /// <summary>
        ///         無し
        /// </summary>
        [EnumResKey("無し", "Res_None")]
        None,

        /// <summary>
        ///         偏差のみ出力
        /// </summary>
        [EnumResKey("偏差のみ出力", "Res_OnlyDeviationOutput")]
        OnlyDeviationOutput,

        /// <summary>
        ///         上下限公差
        /// </summary>
        [EnumResKey("上下限許容差", "Res_UpperLower")]
        UpperLower,

        /// <summary>
        ///         普通公差
        /// </summary>
        [EnumResKey("普通公差", "Res_GeneralTolerance")]
        GeneralTolerance,

        /// <summary>
        ///     許容差カスタム公差１
        /// </summary>
        [EnumResKey("カスタム公差1", "Res_Tolerance_Custom_1")]
        ToleranceCustom1,

        /// <summary>
        ///     許容差カスタム公差２
        /// </summary>
        [EnumResKey("カスタム公差2", "Res_Tolerance_Custom_2")]
        ToleranceCustom2,

        /// <summary>
        ///     許容差カスタム公差３
        /// </summary>
        [EnumResKey("カスタム公差3", "Res_Tolerance_Custom_3")]
        ToleranceCustom3,

        /// <summary>
        ///     許容差カスタム公差４
        /// </summary>
        [EnumResKey("カスタム公差4", "Res_Tolerance_Custom_4")]
        ToleranceCustom4,

        /// <summary>
        ///     許容差カスタム公差５
        /// </summary>
        [EnumResKey("カスタム公差5", "Res_Tolerance_Custom_5")]
        ToleranceCustom5,

        /// <summary>
        ///     許容差カスタム公差６
        /// </summary>
        [EnumResKey("カスタム公差6", "Res_Tolerance_Custom_6")]
        ToleranceCustom6,

        /// <summary>
        ///     許容差カスタム公差７
        /// </summary>
        [EnumResKey("カスタム公差7", "Res_Tolerance_Custom_7")]
        ToleranceCustom7,

        /// <summary>
        ///     許容差カスタム公差８
        /// </summary>
        [EnumResKey("カスタム公差8", "Res_Tolerance_Custom_8")]
        ToleranceCustom8,

        /// <summary>
        ///     許容差カスタム公差９
        /// </summary>
        [EnumResKey("カスタム公差9", "Res_Tolerance_Custom_9")]
        ToleranceCustom9,

        /// <summary>
        ///     許容差カスタム公差１０
        /// </summary>
        [EnumResKey("カスタム公差10", "Res_Tolerance_Custom_10")]
        ToleranceCustom10,
    }
}
