using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// 入力が必要なアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemInput
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oInputType">入力タイプ</param>
        void Execute(CalcPointInputType oInputType);
    }
}
