/*
 * Fills a cut-level input and a pitch input, both laid out by the designer, from the matching
 * members of a CutLevelPitchPolarCond.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitchPolar
{
    public partial class CtlCutLevelPitchPolarCond : UserControl
    {
        public CtlCutLevelPitchPolarCond()
        {
            InitializeComponent();
        }

        public void InitData(CutLevelPitchPolarCond obj)
        {
            this.ctlCheckDoubleCutLevel.InitData(obj.CheckCutLevel);
            this.ctlCheckDoublePitch.InitData(obj.CheckPitch);
        }
    }
}
