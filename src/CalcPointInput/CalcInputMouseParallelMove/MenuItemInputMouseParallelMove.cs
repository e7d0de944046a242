/*
 * Menu command that switches point input to mouse parallel move. Execute logs the call, records
 * MouseParallelMove as the current input type in the shared ContAnaSystemCond operation state, and
 * returns a new InputMouseParallelMove bound to the given frame, which then takes the mouse
 * events. The constructor passes empty strings, false and a fixed identifier to
 * ContAnaMenuItemBase.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseParallelMove
{
    /// <summary>
    /// メニュー項目:[マウス平行移動]
    /// </summary>
    public class MenuItemInputMouseParallelMove
        : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// TimsDebug用ログクラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// メニュー項目:[マウス平行移動]のコンストラクタです
        /// </summary>
        public MenuItemInputMouseParallelMove()
            : base("", "", false, "I0120819")
        {
        }

        /// <summary>
        /// [マウス平行移動]実行
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <returns>ポイント入力タイプ</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // The input type is written to process-wide state before the handler is created, so
            // any code reading OperationCond.InputType sees the new mode even though this method
            // only returns the handler.
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.MouseParallelMove;
            return new InputMouseParallelMove(oFrameContAna);
        }
    }
}
