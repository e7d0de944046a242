namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// 要素呼出選択(直線、円、楕円等)の呼出元を特定するインターフェース
    /// </summary>
    public interface ISelectElementRecall
    {
        /// <summary>
        /// 指定した要素が含まれている形状番号を取得
        /// </summary>
        int FormNumber { get; }
    }
}
