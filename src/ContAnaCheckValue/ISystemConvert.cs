namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    /// <summary>
    /// Converts a checked value to its display text, with the unit text supplied separately so
    /// callers can join the two.
    /// </summary>
    public interface ISystemConvert
    {
        /// <summary>
        /// 文字列変換
        /// </summary>
        /// <returns>文字列</returns>
        string ToSystemString();
        /// <summary>
        /// 単位文字列を取得
        /// </summary>
        /// <returns>単位文字列</returns>
        string UnitString();
    }
}
