// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A text box that edits a bound value: on leaving, the text is handed to the value; a text the value refuses is replaced by the value's text.
    /// </summary>
    public abstract partial class MLangInputTextBase : TextBox
    {
        /// <summary>True while the value's text is being shown.</summary>
        private bool mtDisplaying;

        /// <summary>True: the height may be set apart from the font.</summary>
        public bool CanResizeHeight { get; set; }
        /// <summary>Resource key of the calculator's title.</summary>
        public string CalculatorResKey { get; set; }

        /// <summary>The value took a new text.</summary>
        public event EventHandler OnChangeText;

        /// <summary>
        /// Hands the text to the bound value; false when there is no value.
        /// </summary>
        protected abstract bool Apply(string sText);

        /// <summary>
        /// The bound value as text (null when there is none).
        /// </summary>
        protected abstract string ValueText();

        /// <summary>
        /// Shows the bound value.
        /// </summary>
        public void DisplayValue()
        {
            string lsText = this.ValueText();
            if (lsText != null)
            {
                this.mtDisplaying = true;
                this.Text = lsText;
                this.mtDisplaying = false;
            }
        }

        /// <summary>
        /// Hands the text to the value; shows the value again when it refuses the text.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (this.mtDisplaying || this.ReadOnly)
            {
                return;
            }
            bool ltApplied;
            try
            {
                ltApplied = this.Apply(this.Text);
            }
            catch (Exception)
            {
                ltApplied = false;
            }
            this.DisplayValue();
            if (ltApplied)
            {
                // A TextChanged handler that reads the value sees the text the value took.
                this.OnTextChanged(EventArgs.Empty);
                this.OnChangeText?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter hands a single-line text over at once.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && !this.Multiline)
            {
                this.OnValidating(new CancelEventArgs());
            }
        }
    }
}
