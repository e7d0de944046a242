using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope
{
    /// <summary>
    /// 角度カーソル指定 in フォーム一括指定のメニューアイテム
    /// </summary>
    public class MenuItemInputAngleFormScope : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>ロガー</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputAngleFormScope()
            : base("Res_InputAngleFormScope", "", false, "I0120824")
        {

        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="oFrameContAna">コンタアナ ウィンドウオブジェクト</param>
        /// <returns>作成された点指定情報</returns>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            // Every call creates a new input type, so nothing is kept between runs.
            CalcPointInputType oInputType = null;

            moTimsLog.Debug("Execute");
            // The angle input type is stored apart from InputType so the chosen angle mode is kept
            // after InputType changes.
            ContAnaSystemCond.GetInstance.OperationCond.AngleCalcPointInputType = E_InputType.AngleFormScope;

            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.AngleFormScope;
            // The input type object is created after both conditions are set.
            oInputType = new InputAngleFormScope(oFrameContAna);                
 
            return oInputType;
        }
    }
}
