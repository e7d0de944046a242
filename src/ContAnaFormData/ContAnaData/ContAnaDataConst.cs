/*
 * Defines the choices for the calculation range, for point adjustment and for the kind of stored
 * result, plus the names used when writing ContAnaData to XML. Members of the first two enums
 * carry EnumResKey attributes that pair a Japanese display text with a resource key.
 * XmlContAnaDataConst gathers, as compile-time constants, the file name, two storage path names
 * and the element tag names.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// 演算範囲取得種類
    /// </summary>
    public enum E_CalcRangeType
    {
        /// <summary>全点</summary>        
        [EnumResKey("全点", "Res_AllPoints")]
        AllPoints,
        /// <summary>前半(%指定)</summary>
        [EnumResKey("前半(%指定)", "Res_BeginHalfParSpecify")]
        BeginHalf,
        /// <summary>後半(%指定)</summary>
        [EnumResKey("後半(%指定)", "Res_LatterHalfParSpecify")]
        LatterHalf,
        /// <summary>中央(%指定)</summary>
        [EnumResKey("中央(%指定)", "Res_CenterParSpecify")]
        Center,
        /// <summary>両端(%指定)</summary>
        [EnumResKey("両端(%指定)", "Res_BothEndsParSpecify")]
        BothEnds
    }
    /// <summary>
    /// ポイント調整の種類
    /// </summary>
    public enum E_PointAdjustType
    {
        /// <summary>X方向最小点</summary>
        [EnumResKey("X方向最小点", "Res_XMinPoint")]
        XDirectionMinimumPoint,
        /// <summary>X方向最大点</summary>
        [EnumResKey("X方向最大点", "Res_XMaxPoint")]
        XDirectionMaximumPoint,
        /// <summary>Z方向最小点</summary>
        [EnumResKey("Z方向最小点", "Res_ZMinPoint")]
        ZDirectionMinimumPoint,
        /// <summary>Z方向最大点</summary>
        [EnumResKey("Z方向最大点", "Res_ZMaxPoint")]
        ZDirectionMaximumPoint,
        /// <summary>重心</summary>
        [EnumResKey("重心", "Res_Centroid")]
        Centroid,
    }
    /// <summary>
    /// ContAnaDataを格納する種類
    /// 要素データ、グループデータ
    /// </summary>
    public enum E_ResultType
    {
        /// <summary>
        /// 要素データ
        /// </summary>
        ResultElement,
        /// <summary>
        /// グループデータ
        /// </summary>
        GroupElement,
    }

    /// <summary>
    /// xmlの定数群
    /// </summary>
    internal static class XmlContAnaDataConst
    {
        /// <summary>ファイル名</summary>
        public const string ContAnaDataInfoFileName = "ContAnaDataInfo.xml";
        /// <summary>解析結果格納先</summary>
        public const string ProcessResultListPath = "ProcessResultList";
        /// <summary>FormData情報格納先</summary>
        public const string FormDataInfoListPath = "FormDataInfoList";

        /// <summary>
        /// Same text as the file name without its .xml extension.
        /// </summary>
        public const string ContAnaDataInfoTag = "ContAnaDataInfo";
        /// <summary>
        /// Tags for the error state: result index number, error id and serialized error flag.
        /// </summary>
        public const string ErrorResultIndexNumberTag = "ErrorResultIndexNumber";
        public const string ErrorIdTag = "ErrorId";
        public const string SerializedIsErrorTag = "SerializedIsError";
        /// <summary>
        /// Holds the same string as FormDataInfoListPath, but as a separate constant, so editing
        /// one leaves the other unchanged.
        /// </summary>
        public const string FormDataInfoListTag = "FormDataInfoList";
        /// <summary>
        /// Differs from ProcessResultListPath, which lacks the ContAna prefix.
        /// </summary>
        public const string ContAnaProcessResultListTag = "ContAnaProcessResultList";

        public const string BaseContAnaProcessTag = "BaseContAnaProcess";
        public const string FormDataManagerInfoTag = "FormDataManagerInfo";
        /// <summary>
        /// Shares its prefix with FormDataInfoListTag but names a different element.
        /// </summary>
        public const string FormDataInfoTag = "FormDataInfo";
    }
}
