/*
 * Shows a two-row maximum/minimum readout, taking each value as text through write-only properties
 * that pass it straight to labels built in the designer part.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    internal partial class CtlContAnaCalculatorRegionControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlContAnaCalculatorRegionControl()
        {
            // Must run before either property is set, because it creates the value labels the
            // setters write to.
            InitializeComponent();
        }

        /// <summary>
        /// 最大値のテキスト値を指定します
        /// </summary>
        [Category("TimsProperty")]
        [Description("最大値のテキスト値を指定します")]
        public string MaxValueText
        {
            // The text is shown as given, right-aligned in a fixed 120-pixel label, with no number
            // formatting here.
            set { mLNlblMaxValue.Text = value; }
        }

        /// <summary>
        /// 最小値のテキスト値を指定します
        /// </summary>
        [Category("TimsProperty")]
        [Description("最小値のテキスト値を指定します")]
        public string MinValueText
        {
            // Fills the second row, like the maximum setter fills the first.
            set { mLNlblMinValue.Text = value; }
        }
    }
}
