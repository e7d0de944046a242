namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter
{
    /// <summary>
    /// 取得可能な値を取得するためのインターフェイス
    /// </summary>
    public interface IParameterResult
    {
        /// <summary>
        /// スキャン計算機能のパラメータ計算結果
        /// </summary>
        double ParameterResult { get; }
    }
}
