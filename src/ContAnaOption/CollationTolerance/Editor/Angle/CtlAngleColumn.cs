/*
 * Edits one angle tolerance entry. InitData stores the entry through the base class, hands it to
 * the nominal-length control, marks the entry as an Angle length type and binds the upper and
 * lower limit boxes to the shared calculator. In read-only mode the limits appear as
 * unit-formatted labels instead of input boxes. Every text change reruns the base CheckData, which
 * turns the table pink when the entry fails validation.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Angle
{
    public partial class CtlAngleColumn : CtlColumn, IColumn
    {
        public CtlAngleColumn()
        {
            InitializeComponent();
        }

        #region IColumnインターフェース

        public IColumn NewInstance()
        {
            return new CtlAngleColumn();
        }

        public void InitData(int iIndex, Data.Tolerance oItem, Data.Tolerance oPrevItem, Boolean bReadOnly)
        {
            tableLayoutPanel.SuspendLayout();

            InitData(oItem, oPrevItem, bReadOnly);

            ctlNominalLength.InitData(iIndex, Item, PrevItem, ReadOnly);

            // Removing before adding keeps the handler subscribed once, so calling InitData again
            // on the same column does not make IsFirst or IsLast call it twice.
            FlagChengeIsFirst -= ctlNominalLength.FirstColumn;
            FlagChengeIsFirst += ctlNominalLength.FirstColumn;

            FlagChengeIsLast -= ctlNominalLength.LastColumn;
            FlagChengeIsLast += ctlNominalLength.LastColumn;

            Item.LengthType = E_ToleranceLengthType.Angle;

            CheckDoubleUpper = Item.CheckDoubleUpperLimit;
            CheckDoubleLower = Item.CheckDoubleLowerLimit;

            // E_GreaterEqual sets the comparison the calculator applies between the upper and
            // lower values.
            CheckDoubleCalculatorUpperLower.InitData(
                txtUpper, CheckDoubleUpper,
                txtLower, CheckDoubleLower,
                CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                "Res_UpperLower",
                "Res_Upper",
                "Res_Lower");

            VisibleUpperLower(true);

            // Each label shows the stored value as a system-unit string, followed by the unit text
            // for that limit's value type.
            if (ReadOnly)
            {
                lblUpper.Text = UnitManager.UnitChange(Item.CheckDoubleUpperLimit.ValueType).ToSystemString(Item.CheckDoubleUpperLimit.Data);
                lblUpper.Text += UnitManager.UnitChange(Item.CheckDoubleUpperLimit.ValueType).UnitString;

                lblLower.Text = UnitManager.UnitChange(Item.CheckDoubleLowerLimit.ValueType).ToSystemString(Item.CheckDoubleLowerLimit.Data);
                lblLower.Text += UnitManager.UnitChange(Item.CheckDoubleLowerLimit.ValueType).UnitString;
            }

            tableLayoutPanel.ResumeLayout();

            // Runs once after loading so an entry that is already invalid is shown pink before any
            // edit.
            CheckData(tableLayoutPanel);
        }

        #endregion

        /// <summary>
        /// bVisible applies only to the pair that matches the mode, and the other pair is always
        /// hidden. For example, ReadOnly with true shows only the labels.
        /// </summary>
        private void VisibleUpperLower(Boolean bVisible)
        {
            if (ReadOnly)
            {
                txtUpper.Visible = false;
                txtLower.Visible = false;

                lblUpper.Visible = bVisible;
                lblLower.Visible = bVisible;
            }
            else
            {
                txtUpper.Visible = bVisible;
                txtLower.Visible = bVisible;

                lblUpper.Visible = false;
                lblLower.Visible = false;
            }
        }

        private void txtUpper_Click(object sender, EventArgs e)
        {
            // Opens the calculator with focus on the upper value; txtLower_Click does the same for
            // the lower value.
            CheckDoubleCalculatorUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);
        }

        private void txtLower_Click(object sender, EventArgs e)
        {
            CheckDoubleCalculatorUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Down);
        }

        private void OnChangeText(object sender, EventArgs e)
        {
            // Both boxes share this handler, and it validates the whole entry again.
            CheckData(tableLayoutPanel);
        }

    }
}
