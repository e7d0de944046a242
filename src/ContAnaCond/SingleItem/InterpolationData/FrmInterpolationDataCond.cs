/*
 * An editing dialog for an interpolation-data condition. InitData stores the result of obj.Clone()
 * and shows it in the panel, and GetData later passes that stored object to the caller's Copy.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData
{
    public partial class FrmInterpolationDataCond : FormCondSetButtonBase
    {
        InterpolationDataCond moInterpolationDataCond;

        public void InitData(InterpolationDataCond obj)
        {
            // GetData relies on this field, so InitData has to be called before it.
            this.moInterpolationDataCond = obj.Clone();

            ctlInterpolationDataCond.InitData(this.moInterpolationDataCond);
        }

        public void GetData(InterpolationDataCond obj)
        {
            obj.Copy(this.moInterpolationDataCond);
        }

        public FrmInterpolationDataCond()
        {
            InitializeComponent();
        }

        protected override void ApplyData()
        {
        }

    }
}
