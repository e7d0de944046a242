using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// プロセスの追加するのアイテムの実行クラスのインターフェース
    /// </summary>
    public interface IMenuItemFrameProcessInput
    {
        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="oFrameContAna">連続解析フレーム</param>
        /// <param name="oProcess">プロセス</param>
        /// <param name="oInputType">点の入力属性</param>
        void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, CalcPointInputType oInputType);
    }
}
