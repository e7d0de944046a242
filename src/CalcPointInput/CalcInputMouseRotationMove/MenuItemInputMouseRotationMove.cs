/*
 * Menu command that switches point input to mouse rotation move. Execute logs the call, records
 * MouseRotationMove as the current input type in the shared ContAnaSystemCond operation state, and
 * returns a new InputMouseRotationMove bound to the given frame, which then handles the drag. The
 * constructor passes empty strings, false and a fixed identifier to ContAnaMenuItemBase.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseRotationMove
{
    /// <summary>
    /// メニュー項目:[ポイントの算出]-[マウス回転移動]
    /// </summary>
    public class MenuItemInputMouseRotationMove
        : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// TimsDebug用ログクラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// メニュー項目:[マウス回転移動]のコンストラクタです
        /// </summary>
        public MenuItemInputMouseRotationMove()
            : base("", "", false, "I0120820")
        {
        }

        /// <summary>
        /// [マウス回転移動]実行
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <returns>ポイント入力タイプ</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // The shared input type is set before the handler is built, so both change together
            // for the caller.
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.MouseRotationMove;
            return new InputMouseRotationMove(oFrameContAna);
        }
    }
}
