/*
 * Menu command for the none point input. Execute logs the call and returns a new InputNone bound
 * to the given frame. Unlike the two mouse move menu items, it leaves the InputType in
 * ContAnaSystemCond untouched. The constructor hands empty strings, false and a fixed identifier
 * to ContAnaMenuItemBase.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone
{
    /// <summary>
    /// メニュー項目:[None]
    /// </summary>
    public class MenuItemInputNone
        : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// TimsDebug用ログクラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// メニュー項目:[None]のコンストラクタです
        /// </summary>
        public MenuItemInputNone()
            : base("", "", false, "I0120821")
        {
        }

        /// <summary>
        /// [None]実行
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <returns>ポイント入力タイプ</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            return new InputNone(oFrameContAna);
        }
    }
}
