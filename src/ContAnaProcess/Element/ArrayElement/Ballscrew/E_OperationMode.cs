namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    /// <summary>
    /// Marks whether the current pass is the first or second calculation; the order is First, then
    /// Second.
    /// </summary>
    public enum E_OperationMode
    {
        /// <summary>
        /// 1回目の計算処理
        /// </summary>
        First,

        /// <summary>
        /// 2回目の計算処理
        /// </summary>
        Second,
    }
}
