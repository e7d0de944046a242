namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// AFモード
    /// </summary>
    public enum E_AfModeTypeContAna 
    {
        /// <summary>選択</summary>
        Select,
        /// <summary>狭取込</summary>
        Narrow,
        /// <summary>広取込</summary>
        Wide
    }
}
