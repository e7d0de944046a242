// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box editing a double value holder: a value is picked from a list or typed.
    /// </summary>
    public partial class MLangInputDoubleComboBox : UserControl
    {
        private readonly ComboBox moCombo = new ComboBox { Dock = DockStyle.Fill };
        private ICheckDouble moData;
        private List<double> moValues = new List<double>();

        /// <summary>
        /// Places the combo box and follows its selection and typing.
        /// </summary>
        public MLangInputDoubleComboBox()
        {
            this.Controls.Add(this.moCombo);
            this.moCombo.SelectedIndexChanged += (o, e) => this.OnSelectedIndexChanged(e);
            this.moCombo.Validating += this.OnComboValidating;
        }

        /// <summary>A value was picked.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Resource key of the calculator's title.</summary>
        public string CalculatorResKey { get; set; }
        /// <summary>Style of the combo box.</summary>
        public ComboBoxStyle DropDownStyle { get { return this.moCombo.DropDownStyle; } set { this.moCombo.DropDownStyle = value; } }
        /// <summary>Formatting of the items.</summary>
        public bool FormattingEnabled { get { return this.moCombo.FormattingEnabled; } set { this.moCombo.FormattingEnabled = value; } }

        /// <summary>
        /// Binds the holder and the list of values, and shows them.
        /// </summary>
        public void InitData(ICheckDouble oData, List<double> oValues)
        {
            this.moData = oData;
            this.moValues = oValues;
            this.AddListValue();
            this.DisplayValue();
        }

        /// <summary>
        /// Fills the list with the values.
        /// </summary>
        public void AddListValue()
        {
            this.moCombo.Items.Clear();
            foreach (double ldValue in this.moValues)
            {
                this.moCombo.Items.Add(MLangInputDoubleBase.ShownText(this.moData, ldValue));
            }
        }

        /// <summary>
        /// Shows the holder's value (selecting it in the list when it is there).
        /// </summary>
        public void DisplayValue()
        {
            if (this.moData != null)
            {
                int lnIndex = this.moValues.IndexOf(this.moData.Data);
                this.moCombo.SelectedIndex = lnIndex;
                this.moCombo.Text = MLangInputDoubleBase.ShownText(this.moData, this.moData.Data);
            }
        }

        /// <summary>
        /// Hands the picked value to the holder and tells of the change.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            int lnIndex = this.moCombo.SelectedIndex;
            if (this.moData == null || lnIndex < 0 || lnIndex >= this.moValues.Count || this.moValues[lnIndex] == this.moData.Data)
            {
                return;
            }
            try
            {
                this.moData.Data = this.moValues[lnIndex];
            }
            catch (Exception)
            {
                this.DisplayValue();
                return;
            }
            this.SelectedIndexChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Hands a typed value to the holder; shows the holder's value again when the text is refused.
        /// </summary>
        private void OnComboValidating(object sender, CancelEventArgs e)
        {
            if (this.moData == null || this.moCombo.SelectedIndex >= 0)
            {
                return;
            }
            bool ltApplied = true;
            try
            {
                this.moData.Data = MLangInputDoubleBase.ReadShownText(this.moData, this.moCombo.Text);
            }
            catch (Exception)
            {
                ltApplied = false;
            }
            this.DisplayValue();
            if (ltApplied)
            {
                this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
