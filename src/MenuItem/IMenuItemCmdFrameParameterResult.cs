using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// Menu item that acts on a single parameter of a calculation result. It returns an undoable
    /// command and describes how a cancel is to be handled.
    /// </summary>
    public interface IMenuItemCmdFrameParameterResult
    {
        /// <summary>
        /// ログのＩＤを取得
        /// </summary>
        string InfoLogId { get; }

        /// <summary>
        /// 要素を展開したコマンドを取得
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oResultCalcData">計算結果データ</param>
        /// <param name="iIndex">計算データインデックス番号</param>
        /// <returns>操作コマンド</returns>
        IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, int iIndex);

        /// <summary>
        /// キャンセル時にマウスモードをズームにするかどうかを取得
        /// </summary>
        bool IsMouseZoomCancel { get; }

        /// <summary>
        /// キャンセル時に表示情報を初期化するかどうかを取得
        /// </summary>
        bool IsDisplayLayoutCancel { get; }
    }
}
