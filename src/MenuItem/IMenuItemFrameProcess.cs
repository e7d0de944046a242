using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// プロセスの追加するのアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemFrameProcess
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oProcess">プロセス</param>
        void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess);
    }
}
