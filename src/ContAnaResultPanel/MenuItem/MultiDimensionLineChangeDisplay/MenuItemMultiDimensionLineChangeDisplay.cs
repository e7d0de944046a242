/*
 * Variant of MenuItemElementLayoutDisplayChange that switches all dimension lines of an element at
 * once. It uses the same resource key as the single-parameter change-display item but a different
 * ID string. It reads the element's overall DimensionLine value and writes On or Off to each entry
 * of DimensionLineDisplayInfoList that is not None.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.MultiDimensionLineChangeDisplay { public class MenuItemMultiDimensionLineChangeDisplay : MenuItemElementLayoutDisplayChange { public MenuItemMultiDimensionLineChangeDisplay() : base("Res_DimensionLineChangeDisplay", "", false, "I0123100") { }

        /// <summary>
        /// Reads the overall DimensionLine value; the setter writes the per-line list instead.
        /// </summary>
        protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            return oElementDisplay.DimensionLine;
        }

        /// <summary>
        /// Turns the bool into On or Off and stores it in each list entry, skipping entries that
        /// are None.
        /// </summary>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            E_DisplayInfo tneInfo;

            if (tDisplay)
            {
                tneInfo = E_DisplayInfo.On;
            }
            else
            {
                tneInfo = E_DisplayInfo.Off;
            }

            for (int jj = 0; jj < oElementDisplay.DimensionLineDisplayInfoList.Count; jj++)
            {
                // None entries are left as they are. For example, with tDisplay false, [On, None,
                // Off] becomes [Off, None, Off]. An empty list changes nothing.
                if(oElementDisplay.DimensionLineDisplayInfoList[jj] != E_DisplayInfo.None)
                { 
                    oElementDisplay.DimensionLineDisplayInfoList[jj] = tneInfo;
                }
            }
        }
    } } 
