namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// AFゲイン。
    /// </summary>
    public enum E_AfGainTypeContAna 
    {
        /// <summary>小</summary>
        Low,
        /// <summary>中</summary>
        Mid,
        /// <summary>大</summary>
        Higth,
    }
}
