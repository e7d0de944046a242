namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// 計測モード
    /// </summary>
    public enum E_DetectorContAna
    {
        /// <summary>CONT</summary>
        MeasDetectorCont,
        /// <summary>SURF</summary>
        MeasDetectorSurf,
        /// <summary>CONT2(横方向計測)</summary>
        MeasDetectorContLps,
        /// <summary>OPTSCOPE</summary>
        MeasDetectorOptscope, 
    }
}
