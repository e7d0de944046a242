// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A label (text of its resource key) beside or above an input box.
    /// </summary>
    public abstract partial class MLangInputLabelBase<TInput> : UserControl where TInput : MLangInputTextBase, new()
    {
        private readonly MLangLabel moLabel = new MLangLabel { Dock = DockStyle.Left, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>
        /// Places the label and the input box.
        /// </summary>
        protected MLangInputLabelBase()
        {
            this.Input.Dock = DockStyle.Fill;
            this.Controls.Add(this.Input);
            this.Controls.Add(this.moLabel);
        }

        /// <summary>The input box.</summary>
        protected TInput Input { get; } = new TInput();
        /// <summary>Resource key of the label.</summary>
        public string LabelResKey { get { return this.moLabel.ResKey; } set { this.moLabel.ResKey = value; } }
        /// <summary>Text of the label.</summary>
        public string LabelText { get { return this.moLabel.Text; } set { this.moLabel.Text = value; } }
        /// <summary>Resource key of the calculator's title.</summary>
        public string CalculatorResKey { get { return this.Input.CalculatorResKey; } set { this.Input.CalculatorResKey = value; } }
        /// <summary>True: the label above the box; false: beside it.</summary>
        public bool VerticalEnabled { get { return this.moLabel.Dock == DockStyle.Top; } set { this.moLabel.Dock = value ? DockStyle.Top : DockStyle.Left; } }

        /// <summary>
        /// Shows the bound value.
        /// </summary>
        public void DisplayValue()
        {
            this.Input.DisplayValue();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (this.moLabel.Dock == DockStyle.Left)
            {
                this.moLabel.Width = this.Width / 2;
            }
            base.OnLayout(e);
        }
    }
}
