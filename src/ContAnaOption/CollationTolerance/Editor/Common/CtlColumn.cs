/*
 * Base control shared by tolerance editor columns. It holds the edited entry, the previous entry,
 * both limit objects and one calculator, and derived columns fill these from their own InitData.
 * IsFirst and IsLast store each new value and forward it to any delegate attached through
 * FlagChengeIsFirst or FlagChengeIsLast. CheckData validates the current entry and colors a given
 * control to show the result.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    public partial class CtlColumn : UserControl
    {
        Tolerance moItem;
        Tolerance moPrevItem;

        ICheckDouble moUpper;
        ICheckDouble moLower;

        /// <summary>
        /// Has only a getter, so it is never replaced and derived columns configure this same
        /// instance.
        /// </summary>
        CheckDoubleCalculator2 moUpperLower = new CheckDoubleCalculator2();

        internal Tolerance Item
        {
            get { return moItem; }
            set { moItem = value; }
        }

        internal Tolerance PrevItem
        {
            get { return moPrevItem; }
            set { moPrevItem = value; }
        }

        internal ICheckDouble CheckDoubleUpper
        {
            get { return moUpper; }
            set { moUpper = value; }
        }

        internal ICheckDouble CheckDoubleLower
        {
            get { return moLower; }
            set { moLower = value; }
        }

        internal CheckDoubleCalculator2 CheckDoubleCalculatorUpperLower
        {
            get { return moUpperLower; }
        }

        internal delegate void FlagChenge(Boolean flag);

        FlagChenge moFlagChengeIsFirst;
        FlagChenge moFlagChengeIsLast;

        internal FlagChenge FlagChengeIsFirst
        {
            get { return moFlagChengeIsFirst; }
            set { moFlagChengeIsFirst = value; }
        }

        internal FlagChenge FlagChengeIsLast
        {
            get { return moFlagChengeIsLast; }
            set { moFlagChengeIsLast = value; }
        }

        Boolean mbFirst;
        Boolean mbLast;

        internal Boolean IsFirst
        {
            set
            {
                // The value is stored, then passed to the subscribed delegate; with no subscriber
                // nothing else happens.
                mbFirst = value;

                if (moFlagChengeIsFirst != null)
                {
                    moFlagChengeIsFirst(mbFirst);
                }
            }
        }

        internal Boolean IsLast
        {
            set
            {
                mbLast = value;

                if (moFlagChengeIsLast != null)
                {
                    moFlagChengeIsLast(mbLast);
                }
            }
        }

        /// <summary>
        /// Only InitData sets this, so the mode stays fixed until InitData is called again.
        /// </summary>
        Boolean mbReadOnly;

        internal Boolean ReadOnly
        {
            get { return mbReadOnly; }
        }

        public CtlColumn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Item stays null until this runs, so calling CheckData earlier would throw a
        /// NullReferenceException.
        /// </summary>
        internal void InitData(Tolerance oItem, Tolerance oPrevItem, Boolean bReadOnly)
        {
            Item = oItem;
            PrevItem = oPrevItem;
            mbReadOnly = bReadOnly;
        }

        protected void CheckData(Control oControl)
        {
            // Resetting to white first clears the pink left by an earlier failed check. Only
            // TimsErrorException is caught, so any other exception reaches the caller.
            oControl.BackColor = System.Drawing.Color.White;

            try
            {
                Item.CheckData();
            }
            catch (SysCond.TimsExceptions.TimsErrorException)
            {
                oControl.BackColor = System.Drawing.Color.Pink;
            }
        }
    }
}
