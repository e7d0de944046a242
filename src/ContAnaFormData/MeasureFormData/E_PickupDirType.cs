namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// PUの方向
    /// </summary>
    public enum E_PickupDirType
    {
        /// <summary>縦</summary>
        UpDown,
        /// <summary>横</summary>
        InOut,
        /// <summary>±</summary>
        PlusMinus,
    }
}
