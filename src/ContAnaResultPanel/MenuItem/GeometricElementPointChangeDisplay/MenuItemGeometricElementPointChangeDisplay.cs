/*
 * Geometric-element-point variant of MenuItemElementLayoutDisplayChange; it supplies only how to
 * read and how to write that point's display state.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GeometricElementPointChangeDisplay { public class MenuItemGeometricElementPointChangeDisplay : MenuItemElementLayoutDisplayChange { public MenuItemGeometricElementPointChangeDisplay() : base("Res_GeometricElementPointChangeDisplay", "", false, "I0123103") { }

        /// <summary>
        /// Reads the GeometricElementPoint value as an E_DisplayInfo.
        /// </summary>
        protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            return oElementDisplay.GeometricElementPoint;
        }

        /// <summary>
        /// Sets DisplayCondArray.GeometricElementPoint.DisplayFlag from the bool; the getter reads
        /// a different member.
        /// </summary>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            oElementDisplay.DisplayCondArray.GeometricElementPoint.DisplayFlag = tDisplay;
        }
    } } 
