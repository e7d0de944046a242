using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// スキャン方式
    /// </summary>
    public enum E_ScanMethodContAna
    {
        /// <summary>割り出し</summary>
        Index,
        /// <summary>スキャンAF</summary>
        ScanAF,
    }
}
