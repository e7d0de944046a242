using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    /// <summary>
    /// 呼出点X軸/Z軸指定
    /// </summary>
    public enum E_RecallElementPointAxisType
    {
        /// <summary>
        /// X軸
        /// </summary>
        [EnumResKey("AxisX", "Res_X")]
        AxisX,

        /// <summary>
        /// Z軸
        /// </summary>
        [EnumResKey("AxisX", "Res_Z")]
        AxisZ,
    }
    
}
