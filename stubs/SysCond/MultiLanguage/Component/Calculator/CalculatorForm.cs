// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// The calculator dialog: one row (title, box, unit and range) per value, a keypad typing into the focused box, OK and Cancel.
    /// </summary>
    internal class CalculatorForm : Form
    {
        #region Fields
        private readonly CalculatorCond[] moConds;
        private readonly TextBox[] moBoxes;
        private readonly Action<double[]> moCheck;
        private readonly CalculatorButtonControl moKeypad = new CalculatorButtonControl { Dock = DockStyle.Fill };
        #endregion

        #region Constructors
        /// <summary>
        /// Makes the dialog for the values; oCheck checks them together on OK; the box at nFocus gets the focus first.
        /// </summary>
        internal CalculatorForm(string sTitle, CalculatorCond[] oConds, Action<double[]> oCheck, int nFocus)
        {
            this.moConds = oConds;
            this.moCheck = oCheck;
            this.moBoxes = new TextBox[oConds.Length];
            this.Text = sTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 220 + 48 * oConds.Length);
            FlowLayoutPanel loButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button loCancel = new MLangButton { ResKey = "Res_Cancel", DialogResult = DialogResult.Cancel };
            Button loOk = new MLangButton { ResKey = "Res_OK" };
            loOk.Click += this.OnOkClick;
            loButtons.Controls.AddRange(new Control[] { loCancel, loOk });
            this.Controls.Add(this.moKeypad);
            for (int lnIndex = oConds.Length - 1; lnIndex >= 0; lnIndex--)
            {
                this.Controls.Add(this.MakeRow(lnIndex));
            }
            this.Controls.Add(loButtons);
            this.AcceptButton = loOk;
            this.CancelButton = loCancel;
            this.ActiveControl = this.moBoxes[Math.Min(Math.Max(nFocus, 0), oConds.Length - 1)];
        }
        #endregion

        #region Properties
        /// <summary>The values read on OK.</summary>
        internal double[] Values { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Keeps the dialog, centred on its parent, on the screen.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Rectangle loArea = Screen.FromControl(this).WorkingArea;
            this.Location = new Point(Math.Max(loArea.Left, Math.Min(this.Left, loArea.Right - this.Width)), Math.Max(loArea.Top, Math.Min(this.Top, loArea.Bottom - this.Height)));
        }

        /// <summary>
        /// One row: title, box with the value, unit and range; the keypad follows the box that has the focus.
        /// </summary>
        private Control MakeRow(int nIndex)
        {
            CalculatorCond loCond = this.moConds[nIndex];
            TextBox loBox = new TextBox { Dock = DockStyle.Fill, Text = loCond.Shown(loCond.Value), TextAlign = HorizontalAlignment.Right };
            loBox.Enter += (o, e) =>
            {
                this.moKeypad.TargetTextBox = loBox;
                this.moKeypad.SetEnabled(loCond);
            };
            this.moBoxes[nIndex] = loBox;
            TableLayoutPanel loRow = new TableLayoutPanel { Dock = DockStyle.Top, Height = 48, ColumnCount = 2, RowCount = 2 };
            loRow.Controls.Add(new Label { Text = loCond.Title, AutoSize = true }, 0, 0);
            loRow.Controls.Add(new Label { Text = loCond.Shown(loCond.MinValue) + " - " + loCond.Shown(loCond.MaxValue) + " " + loCond.Unit, AutoSize = true }, 1, 0);
            loRow.Controls.Add(loBox, 0, 1);
            loRow.Controls.Add(new Label { Text = loCond.Unit, AutoSize = true }, 1, 1);
            return loRow;
        }

        /// <summary>
        /// Reads and checks the values; closes with OK when they are taken, else tells why and stays.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            double[] ldValues = new double[this.moConds.Length];
            try
            {
                for (int lnIndex = 0; lnIndex < ldValues.Length; lnIndex++)
                {
                    ldValues[lnIndex] = this.moConds[lnIndex].Read(this.moBoxes[lnIndex].Text);
                }
                this.moCheck?.Invoke(ldValues);
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
                return;
            }
            catch (FormatException)
            {
                return;
            }
            this.Values = ldValues;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
