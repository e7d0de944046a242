namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// コマンド処理
    /// </summary>
    public interface ICommandProcess
    {
        /// <summary>
        /// 変更された算出条件の反映
        /// </summary>
        /// <param name="tCalcCondChange">true :算出条件変更 false:編集条件変更</param>
        void UpdateProcess(bool tCalcCondChange);

        /// <summary>
        /// プロセスの削除
        /// </summary>
        void DeleteProcess();
    }
}
