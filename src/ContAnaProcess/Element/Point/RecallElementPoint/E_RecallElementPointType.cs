using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    /// <summary>
    /// 呼出点処理 設定項目
    /// </summary>
    public enum E_RecallElementPointType
    {
        /// <summary>
        /// 変更しない
        /// </summary>
        [EnumResKey("変更しない", "Res_NoChange")]
        Nothing = 0,

        /// <summary>
        /// 反転
        /// </summary>
        [EnumResKey("反転", "Res_Invert")]
        Reverse = 1,

        /// <summary>
        /// オフセット
        /// </summary>
        [EnumResKey("オフセット", "Res_OffsetColon")]
        Offset = 2,

    }
}
