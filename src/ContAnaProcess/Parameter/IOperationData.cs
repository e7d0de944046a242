namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 演算データのインターフェース
    /// </summary>
    public interface IOperationData
    {
        /// <summary>
        /// 演算用データを取得
        /// </summary>
        /// <returns>演算用データ</returns>
        double OperationData { get; }

        /// <summary>
        /// 演算用データの文字列表現を取得
        /// </summary>
        /// <returns>演算用データの文字列表現</returns>
        string ToStringOperationData { get; }
    }
}
