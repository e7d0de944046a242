// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// A keypad that types into a text box.
    /// </summary>
    public partial class CalculatorButtonControl : UserControl
    {
        private readonly Button moMinus;
        private readonly Button moPoint;

        /// <summary>
        /// Places the keys: digits, point, minus, back space and clear.
        /// </summary>
        public CalculatorButtonControl()
        {
            TableLayoutPanel loGrid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            foreach (string lsKey in new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "-", "BS", "C" })
            {
                Button loKey = new Button { Text = lsKey, Dock = DockStyle.Fill };
                loKey.Click += (o, e) => this.Press(lsKey);
                loGrid.Controls.Add(loKey);
            }
            this.moPoint = (Button)loGrid.Controls[10];
            this.moMinus = (Button)loGrid.Controls[11];
            this.Controls.Add(loGrid);
        }

        /// <summary>The text box the keys type into.</summary>
        public TextBox TargetTextBox { get; set; }

        /// <summary>
        /// Enables the point only for values with decimals and the minus only for ranges below zero.
        /// </summary>
        public void SetEnabled(CalculatorCond oCond)
        {
            this.moPoint.Enabled = oCond.Digit > 0 || oCond.IsDms;
            this.moMinus.Enabled = oCond.MinValue < 0.0;
        }

        /// <summary>
        /// Types a key into the text box.
        /// </summary>
        private void Press(string sKey)
        {
            TextBox loBox = this.TargetTextBox;
            if (loBox == null)
            {
                return;
            }
            if (sKey == "C")
            {
                loBox.Clear();
            }
            else if (sKey != "BS")
            {
                loBox.SelectedText = sKey;
            }
            else if (loBox.SelectionLength > 0)
            {
                loBox.SelectedText = "";
            }
            else if (loBox.SelectionStart > 0)
            {
                int lnStart = loBox.SelectionStart - 1;
                loBox.Text = loBox.Text.Remove(lnStart, 1);
                loBox.SelectionStart = lnStart;
            }
            // Mono selects the whole text when the box takes the focus back: the next key goes after this one.
            int lnCaret = loBox.SelectionStart;
            loBox.Focus();
            loBox.Select(lnCaret, 0);
        }
    }
}
