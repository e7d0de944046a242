/*
 * Fills a designer-built group of condition inputs from a CollationDirCond: a paired upper/lower
 * tolerance input, an effect-range input and a radio-button type choice, each given the matching
 * member of the condition object.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir
{
    public partial class CtlCollationDirCond : UserControl
    {
        public CtlCollationDirCond()
        {
            InitializeComponent();
        }

        public void InitData(CollationDirCond obj)
        {
            // Upper and lower are handed over together in one call, with the Symmetry compare mode
            // of the two-value input.
            this.ctlCheckDoubleUpperLower.InitData(
                                                    obj.CheckUpper,
                                                    obj.CheckLower,
                                                    MLangInputDouble2.E_Compare.Symmetry);
            this.ctlCheckDoubleEffect.InitData(obj.CheckEffectRange);
            this.ctlCollationDirRadioButton.InitData(obj.CheckType);
        }
    }
}
