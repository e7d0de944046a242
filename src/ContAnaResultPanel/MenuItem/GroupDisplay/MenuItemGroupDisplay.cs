/*
 * Toggles the group-display flag on the frame's result group manager each time it runs, then
 * refreshes the display. The process-list change notification is sent before the frame is redrawn,
 * so the redraw sees the new grouping. No undo command is produced, so the toggle takes effect at
 * once and is not recorded.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GroupDisplay
{
	public class MenuItemGroupDisplay : ContAnaMenuItemBase, IMenuItemFrame
	{
		static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public MenuItemGroupDisplay() : base("Res_GroupDisplay", "" , false, "I0108126") { }

		public void Execute(FrameContAna oFrameContAna)
		{
			moTimsLog.Debug("Execute");

			// The new flag value is always the opposite of the current one, so two runs restore
			// the original state.
			if (oFrameContAna.ContAnaManager.ResultGroupManager.IsGroupDisplay) {
				moTimsLog.Debug("OFF");
				oFrameContAna.ContAnaManager.ResultGroupManager.IsGroupDisplay = false;
			} else {
				moTimsLog.Debug("ON");
				oFrameContAna.ContAnaManager.ResultGroupManager.IsGroupDisplay = true;
			}
			oFrameContAna.ContAnaManager.OnChangeProcessList();
			oFrameContAna.FrameContAnaDisplayFrame();
		}
	}
}
