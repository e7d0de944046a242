/*
 * Menu item that puts the frame into the angle base point setting state, then asks the frame's
 * analysis manager to move on to the next point input.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    public class MenuItemAngleBasePoint : ContAnaMenuItemBase, IMenuItemFrame
    {
        public MenuItemAngleBasePoint()
            : base("Res_AngleCursorBasePointSet", "", false, "I0120825")
        {

        }

        #region IMenuItemFrame メンバ

        public void Execute(FrameContAna oFrameContAna)
        {
            oFrameContAna.OperationStateChangeAngleBasePoint();
            oFrameContAna.ContAnaManager.OnNextPointInput();
        }

        #endregion
    }
}
