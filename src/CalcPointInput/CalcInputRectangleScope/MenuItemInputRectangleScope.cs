/*
 * Starts rectangle-scope point input from a menu entry whose base is built with fixed constructor
 * arguments. Execute switches the global input type to RectangleScope and then returns a new
 * InputRectangleScope bound to the given frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope
{
    /// <summary>
    /// メニューボタン：矩形選択クラス
    /// </summary>
    public class MenuItemInputRectangleScope : ContAnaMenuItemBase , IMenuItemInputFrame
    {
        #region フィールドメンバ

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputRectangleScope()
            : base("Res_InputRectangleScope", "", false, "I0120805")
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 矩形選択メニュー実行処理
        /// </summary>
        /// <returns>測定点入力操作オブジェクト</returns>
        /// <param name="oFrameContAna">メインフレーム</param>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            // Logs each call at debug level before any state is changed.
            moTimsLog.Debug("Execute");
            // The operation condition is switched before the input object is created, so any code
            // reading InputType from then on sees the rectangle-scope mode.
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.RectangleScope;
            return new InputRectangleScope(oFrameContAna);
        }

        #endregion
    }
}
