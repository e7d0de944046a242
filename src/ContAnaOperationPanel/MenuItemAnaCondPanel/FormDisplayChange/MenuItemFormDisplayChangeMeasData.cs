/*
 * Declares eight menu items. Each passes its own resource key and identifier string to
 * AbstractMenuItemFormDisplayChange and overrides FormNumber and AnaCondMenu. The classes differ
 * only in those constructor strings and the two override values. When adding another item, keep
 * its resource key, form number and AnaCondMenu value matched the way the existing ones are.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange
{
    /// <summary>
    /// Passes a resource key, an empty string, true and an identifier string to the base
    /// constructor.
    /// </summary>
    public class MenuItemFormDisplayChangeMeasData1 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData1()
            : base("Res_MeasureData1", "", true, "I0108501")
        {
        }
        /// <summary>
        /// FormNumber and AnaCondMenu go together: form 1 maps to MeasData1, matching the resource
        /// key Res_MeasureData1.
        /// </summary>
        internal override int FormNumber { get { return 1; } }
        /// <summary>
        /// Picks the E_AnaCondMenu entry for this item. If it were paired with a different
        /// FormNumber, the two overrides would disagree.
        /// </summary>
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData1; } }
    }
    /// <summary>
    /// Declared second but follows the same pattern. Form 10 pairs with MeasData10 and
    /// Res_MeasureData10.
    /// </summary>
    public class MenuItemFormDisplayChangeMeasData10 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData10()
            : base("Res_MeasureData10", "", true, "I0108510")
        {
        }
        /// <summary>
        /// The form number is 10, a two-digit value, unlike the single-digit numbers used by the
        /// other classes here.
        /// </summary>
        internal override int FormNumber { get { return 10; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData10; } }
    }
    public class MenuItemFormDisplayChangeMeasData2 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData2()
            : base("Res_MeasureData2", "", true, "I0108502")
        {
        }
        /// <summary>
        /// Form 2 pairs with MeasData2, in the same way as the other classes.
        /// </summary>
        internal override int FormNumber { get { return 2; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData2; } }
    }
    public class MenuItemFormDisplayChangeMeasData3 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData3()
            : base("Res_MeasureData3", "", true, "I0108503")
        {
        }
        /// <summary>
        /// Form 3 pairs with MeasData3.
        /// </summary>
        internal override int FormNumber { get { return 3; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData3; } }
    }
    public class MenuItemFormDisplayChangeMeasData4 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData4()
            : base("Res_MeasureData4", "", true, "I0108504")
        {
        }
        /// <summary>
        /// Form 4 pairs with MeasData4.
        /// </summary>
        internal override int FormNumber { get { return 4; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData4; } }
    }
    public class MenuItemFormDisplayChangeMeasData5 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData5()
            : base("Res_MeasureData5", "", true, "I0108505")
        {
        }
        /// <summary>
        /// Form 5 pairs with MeasData5.
        /// </summary>
        internal override int FormNumber { get { return 5; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData5; } }
    }
    public class MenuItemFormDisplayChangeMeasData6 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData6()
            : base("Res_MeasureData6", "", true, "I0108506")
        {
        }
        /// <summary>
        /// Form 6 pairs with MeasData6.
        /// </summary>
        internal override int FormNumber { get { return 6; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData6; } }
    }
    public class MenuItemFormDisplayChangeMeasData7 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData7()
            : base("Res_MeasureData7", "", true, "I0108507")
        {
        }
        /// <summary>
        /// Form 7 pairs with MeasData7.
        /// </summary>
        internal override int FormNumber { get { return 7; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData7; } }
    }
    public class MenuItemFormDisplayChangeMeasData8 : AbstractMenuItemFormDisplayChange
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemFormDisplayChangeMeasData8()
            : base("Res_MeasureData8", "", true, "I0108508")
        {
        }
        /// <summary>
        /// Form 8 pairs with MeasData8, the last of the eight classes.
        /// </summary>
        internal override int FormNumber { get { return 8; } }
        internal override E_AnaCondMenu AnaCondMenu { get { return E_AnaCondMenu.MeasData8; } }
    }
}
