namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// キャンセルを実施するインターフェース
    /// </summary>
    public interface IEventCancellation
    {
        /// <summary>
        /// キャンセルイベント
        /// </summary>
        void EventCancel();
    }
}
