namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>インターフェース共通
    /// 演算点情報を参照する
    /// </summary>
    public interface ICalcPointInfo
    {
        /// <summary>
        /// 演算点情報
        /// </summary>
        string CalcPointInfo
        {
            // A read-only text view of the calculation point information.
            get;
        }
    }
}
