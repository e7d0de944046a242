/*
 * Menu entry that starts element scope input: Execute logs the call, records ElementScope as the
 * current input type in the shared system condition, and returns a new InputElementScope bound to
 * the given frame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope
{
    /// <summary>
    /// Passes the resource key Res_InputElementScope, an empty hot key, no dialog and the info log
    /// id I0130003 to the base; the input type is switched before the InputElementScope is created.
    /// </summary>
    public class MenuItemInputElementScope : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        #region private変数
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputElementScope()
            : base("Res_InputElementScope", "", false, "I0130003")
        {
            //処理なし
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="oFrameContAna">FrameContAna</param>
        /// <returns>CalcPoint入力タイプ結果</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            //呼び出し情報ログ
            moTimsLog.Debug("Execute");
            //ContAna画面状態にEelement範囲抽出を設定
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.ElementScope;
            //Element範囲抽出CalcPoint
            return new InputElementScope(oFrameContAna);
        }
        #endregion

    }
}
