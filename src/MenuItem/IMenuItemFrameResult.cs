using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// フレーム画面のアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemFrameResult
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oResultCalcData">計算結果</param>
        void Execute(FrameContAna oFrameContAna, IResultCalcData oResultCalcData);
    }
}
