/*
 * Leader variant of MenuItemElementLayoutDisplayChange; it supplies only how to read and how to
 * write the leader display state.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.LeaderChangeDisplay { public class MenuItemLeaderChangeDisplay : MenuItemElementLayoutDisplayChange { public MenuItemLeaderChangeDisplay() : base("Res_LeaderChangeDisplay", "", false, "I0123102") { }

    	/// <summary>
    	/// Reads the Leader value as an E_DisplayInfo.
    	/// </summary>
    	protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            return oElementDisplay.Leader;
        }

        /// <summary>
        /// Sets DisplayCondArray.Leader.DisplayFlag from the bool.
        /// </summary>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            oElementDisplay.DisplayCondArray.Leader.DisplayFlag = tDisplay;
        }
    } } 
