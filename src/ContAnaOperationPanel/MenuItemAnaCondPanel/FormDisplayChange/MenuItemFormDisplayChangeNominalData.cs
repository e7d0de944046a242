/*
 * Menu entry that switches the form display to the nominal (design value) data. Like the
 * measurement data entries, it passes its resource key and settings to the base constructor and
 * supplies a form number and menu identifier through overrides.
 */
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using RightClickMenu = Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange
{
    /// <summary>
    /// フォーム表示切替 設計値表示
    /// </summary>
    public class MenuItemFormDisplayChangeNominalData : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// <para>クラスの初期化を行います。</para>
        /// <para>Initialize of class.</para>
        /// </summary>
        public MenuItemFormDisplayChangeNominalData()
            : base("Res_DesignValueData",
            "",
            true, "I0108500")
        {
        }

        #region AbstractMenuItemFormDisplayChange 実装


        /// <summary>
        /// Nominal data uses index 0, while measurement data entries use their own number, such as
        /// 9 for MeasData9.
        /// </summary>
        internal override int FormNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// Pairs with form number 0 above, so the menu entry and the displayed form stay matched.
        /// </summary>
        internal override RightClickMenu.E_AnaCondMenu AnaCondMenu
        {
            get
            {
                return RightClickMenu.E_AnaCondMenu.NorminalData;
            }
        }

        #endregion

    }
}
