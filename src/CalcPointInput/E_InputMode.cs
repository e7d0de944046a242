namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 演算点モード列挙体
    /// </summary>
    public enum E_InputMode
    {
        /// <summary>
        /// 始点側
        /// </summary>
        First,

        /// <summary>
        /// 終点側
        /// </summary>
        Last,

        /// <summary>
        /// 両側
        /// </summary>
        End
    }
}
