/*
 * Geometric-figure variant of MenuItemElementLayoutDisplayChange; it supplies only how to read and
 * how to write the figure display state.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GeometricFigureChangeDisplay { public class MenuItemGeometricFigureChangeDisplay : MenuItemElementLayoutDisplayChange { public MenuItemGeometricFigureChangeDisplay() : base("Res_GeometricFigureChangeDisplay", "", false, "I0123104") { }

        /// <summary>
        /// Reads the GeometricFigure value as an E_DisplayInfo.
        /// </summary>
        protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            return oElementDisplay.GeometricFigure;
        }

        /// <summary>
        /// Sets DisplayCondArray.GeometricFigure.DisplayFlag from the bool, not the member that the
        /// getter reads.
        /// </summary>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            oElementDisplay.DisplayCondArray.GeometricFigure.DisplayFlag = tDisplay;
        }
    } } 
