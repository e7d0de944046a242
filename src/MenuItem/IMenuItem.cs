namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// 引数を持たないアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItem
    {
        /// <summary>
        /// 実行する
        /// </summary>
        void Execute();
    }
}
