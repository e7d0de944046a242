using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// 入力タイプを返すアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemInputFrame
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <returns>入力タイプ</returns>
        CalcPointInputType Execute(FrameContAna oFrameContAna);
    }
}
