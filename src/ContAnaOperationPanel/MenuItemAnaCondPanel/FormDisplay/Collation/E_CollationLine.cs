using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 各線
    /// </summary>
    public enum E_CollationLine
    {
        /// <summary>計測値データ</summary>
        [EnumResKey("実測値","Res_MeasureValue"), CollationLine(0, DashStyle.Solid, PenWidth.Three)]
        DiffCurb,
        /// <summary>設計値</summary>
        [EnumResKey("設計値","Res_DesignCollation"), CollationLine(0, DashStyle.Solid, PenWidth.Three)]
        DiffDesign,
        /// <summary>上限値</summary>
        [EnumResKey("上限許容差","Res_Upper"), CollationLine(1, DashStyle.Solid, PenWidth.Three)]
        DiffMaxBand,
        /// <summary>下限値</summary>
        [EnumResKey("下限許容差", "Res_Lower"), CollationLine(2, DashStyle.Solid, PenWidth.Three)]
        DiffMinBand,
        /// <summary>偏差</summary>
        [EnumResKey("偏差", "Res_Deviation"), CollationLine(3, DashStyle.Solid, PenWidth.Three)]
        DiffLine,
    }
}
