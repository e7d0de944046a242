using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// 入力が必要なアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemFrameInput
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oInputType">入力タイプ</param>
        void Execute(FrameContAna oFrameContAna, CalcPointInputType oInputType);
    }
}
