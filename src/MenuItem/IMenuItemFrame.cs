using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// フレーム画面のアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemFrame
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        void Execute(FrameContAna oFrameContAna);
    }
}
