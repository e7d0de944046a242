/*
 * Menu item that starts angle-cursor form point input for a frame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint
{
    public class MenuItemInputAngleFormPoint : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MenuItemInputAngleFormPoint()
            : base("Res_InputAngleFormPoint", "", false, "I0120823")
        {
        }
        #region IMenuItemInputFrame メンバー

        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            CalcPointInputType obj = null;

            moTimsLog.Debug("Execute");

            // The angle-cursor input type and the current input type are both set to
            // AngleFormPoint, and then a new InputAngleFormPoint is created for the frame on each
            // call.
            ContAnaSystemCond.GetInstance.OperationCond.AngleCalcPointInputType = E_InputType.AngleFormPoint;
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.AngleFormPoint;
            obj = new InputAngleFormPoint(oFrameContAna);
            return obj;
        }
        #endregion
    }
}
