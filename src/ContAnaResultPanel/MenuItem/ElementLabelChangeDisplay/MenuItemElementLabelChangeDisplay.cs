/*
 * Element-label variant of MenuItemElementLayoutDisplayChange; it supplies only how to read and
 * how to write the label display state.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ElementLabelChangeDisplay { public class MenuItemElementLabelChangeDisplay : MenuItemElementLayoutDisplayChange { public MenuItemElementLabelChangeDisplay() : base("Res_ElementLabelChangeDisplay", "", false, "I0123101") { }

        /// <summary>
        /// Reads the ElementLabel value of the given ElementDisplayInfo as an E_DisplayInfo.
        /// </summary>
        protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            return oElementDisplay.ElementLabel;
        }

        /// <summary>
        /// Writes the flag through DisplayCondArray.ElementLabel, which is a different member from
        /// the one GetDisplayInfo reads.
        /// </summary>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            oElementDisplay.DisplayCondArray.ElementLabel.DisplayFlag = tDisplay;
        }
    } } 
