using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect
{
    /// <summary>
    /// 出力ファイルの種類
    /// </summary>
    public enum E_CreateFileType
    {
        /// <summary>.etn</summary>
        Extnc,
        /// <summary>.prn</summary>
        ExtPrn,
        /// <summary>.cad</summary>
        ExtCad,
        /// <summary>.nglst</summary>
        ExtNglst,
        /// <summary>.alllst</summary>
        ExtAlllst,
        /// <summary>.infolst</summary>
        ExtInfolst
    }

}
