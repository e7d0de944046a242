using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// フレーム画面のアイテムの実行クラスのインターフェース
    /// コマンドする
    /// </summary>
    public interface IMenuItemCmdFrameResult
    {
        /// <summary>
        /// 処理を実行する前に発生するコマンドを取得
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oResultCalcData">計算結果</param>
        /// <returns>操作コマンド</returns>
        IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData);
    }
}
