/*
 * Menu item for parameter input: executing it records the parameter input type in the shared
 * operation condition, then returns a new InputParameter bound to the given frame as the point
 * input type.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter
{
    /// <summary>
    /// メニュー項目:[パラメータ]
    /// </summary>
    public class MenuItemInputParameter : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// TimsDebug用ログクラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputParameter()
            : base("Res_Parameter", "", false, "I0120822")
        {
        }

        /// <summary>
        /// [パラメータ]実行
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <returns>ポイント入力タイプ</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // The input type is written to the shared singleton condition, so the choice stays in
            // effect after this method returns.
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.Parameter;
            return new InputParameter(oFrameContAna);
        }
    }
}
