/*
 * Menu entry that switches the form display to measurement data 9. The base class receives its
 * resource key and settings through the constructor, and reads the form number and menu identifier
 * from the two overrides below.
 */
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using RightClickMenu = Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange
{
    /// <summary>
    /// フォーム表示切替 計測データ ９
    /// </summary>
    public class MenuItemFormDisplayChangeMeasData9 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// <para>クラスの初期化を行います。</para>
        /// <para>Initialize of class.</para>
        /// </summary>
        public MenuItemFormDisplayChangeMeasData9()
            : base("Res_MeasureData9",
            "",
            true, "I0108509")
        {
        }

        #region AbstractMenuItemFormDisplayChange 実装


        /// <summary>
        /// Index 9 pairs with the MeasData9 menu identifier below; the nominal data entry uses 0.
        /// </summary>
        internal override int FormNumber
        {
            get { return 9; }
        }

        /// <summary>
        /// Identifies this entry within the analysis condition menu; it must stay paired with form
        /// number 9.
        /// </summary>
        internal override RightClickMenu.E_AnaCondMenu AnaCondMenu
        {
            get
            {
                return RightClickMenu.E_AnaCondMenu.MeasData9;
            }
        }

        #endregion

    }
}
