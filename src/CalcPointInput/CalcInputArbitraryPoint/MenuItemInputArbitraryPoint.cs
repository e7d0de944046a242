/*
 * Menu item that starts arbitrary-point input. It passes its resource key and code to the base
 * class. Execute notifies the operation state controller and then returns a new
 * InputArbitraryPoint bound to the frame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint
{
    /// <summary>
    /// 入力形式-1_任意点入力
    /// </summary>
    public class MenuItemInputArbitraryPoint : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// One logger is shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputArbitraryPoint()
            : base("Res_InputArbitraryPoint", "", false, "I0120802")
        { }

        #region "Action Method"

        /// <summary>
        /// 任意点入力を開始する。
        /// </summary>
        /// <param name="oFrameContAna">ContAnaフレーム</param>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");

            // The controller is notified before the input object is created.
            oFrameContAna.OperationStateController.MenuItemInputArbitraryPoint_Execute();

            return new InputArbitraryPoint(oFrameContAna);
        }

        #endregion
    }
}
