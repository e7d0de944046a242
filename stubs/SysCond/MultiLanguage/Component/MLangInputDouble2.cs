// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Two labelled boxes editing a pair of double value holders.
    /// </summary>
    public partial class MLangInputDouble2 : UserControl
    {
        /// <summary>
        /// How the two values of the pair relate.
        /// </summary>
        public enum E_Compare
        {
            CORRECT,
            CloseValue,
            Lesser,
            Symmetry
        }

        private readonly MLangInputDoubleLabel moInput1 = new MLangInputDoubleLabel { Dock = DockStyle.Top };
        private readonly MLangInputDoubleLabel moInput2 = new MLangInputDoubleLabel { Dock = DockStyle.Top };

        /// <summary>
        /// Places the two boxes, the first above, and passes their changes on.
        /// </summary>
        public MLangInputDouble2()
        {
            this.Controls.Add(this.moInput2);
            this.Controls.Add(this.moInput1);
            this.moInput1.TextChange += (o, e) => this.OnChangeDoubleText1?.Invoke(this, EventArgs.Empty);
            this.moInput2.TextChange += (o, e) => this.OnChangeDoubleText2?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shares the control's height between the two boxes, so the second stays in view.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            this.moInput1.Height = this.moInput2.Height = this.ClientSize.Height / 2;
            base.OnSizeChanged(e);
        }

        /// <summary>The first value took a new text.</summary>
        public event EventHandler OnChangeDoubleText1;
        /// <summary>The second value took a new text.</summary>
        public event EventHandler OnChangeDoubleText2;

        /// <summary>Resource key of the first label.</summary>
        public string Label1ResKey { get { return this.moInput1.LabelResKey; } set { this.moInput1.LabelResKey = value; } }
        /// <summary>Text of the first label.</summary>
        public string Label1Text { get { return this.moInput1.LabelText; } set { this.moInput1.LabelText = value; } }
        /// <summary>Resource key of the second label.</summary>
        public string Label2ResKey { get { return this.moInput2.LabelResKey; } set { this.moInput2.LabelResKey = value; } }
        /// <summary>Text of the second label.</summary>
        public string Label2Text { get { return this.moInput2.LabelText; } set { this.moInput2.LabelText = value; } }

        /// <summary>Resource key of the calculator's title.</summary>
        public string CalculatorResKey
        {
            get { return this.moInput1.CalculatorResKey; }
            set { this.moInput1.CalculatorResKey = value; this.moInput2.CalculatorResKey = value; }
        }

        /// <summary>
        /// Binds the two values and shows them; each holder checks its own value.
        /// </summary>
        public void InitData(ICheckDouble oData1, ICheckDouble oData2, E_Compare eCompare)
        {
            this.moInput1.InitData(oData1);
            this.moInput2.InitData(oData2);
        }

        /// <summary>
        /// Shows the two values.
        /// </summary>
        public void DisplayValue()
        {
            this.moInput1.DisplayValue();
            this.moInput2.DisplayValue();
        }
    }
}
