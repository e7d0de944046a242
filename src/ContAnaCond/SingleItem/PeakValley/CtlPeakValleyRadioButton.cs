/*
 * Radio button group for a PeakValleyCond.E_JudgmentOrder choice; the caption, resource key and
 * enum type go to the base constructor.
 */
using System.ComponentModel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley
{
    public partial class CtlPeakValleyRadioButton : MLangRadioButtonListGroupBase
    {
        public CtlPeakValleyRadioButton()
            : base("判定順序", "Res_JudgmentOrder", typeof(PeakValleyCond.E_JudgmentOrder))
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the property grid and designer serialization, so the selection never enters
        /// a form's generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PeakValleyCond.E_JudgmentOrder SelectValue
        {
            // Casts the base's untyped selection to the enum.
            get { return (PeakValleyCond.E_JudgmentOrder)SelectedValueBase; }
            set { SelectedValueBase = value; }
        }
    }
}
