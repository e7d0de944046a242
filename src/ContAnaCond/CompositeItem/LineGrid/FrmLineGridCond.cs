/*
 * Dialog hosting CtlLineGridCond, where InitData edits a clone of the caller's condition and
 * GetData copies that clone back.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    public partial class FrmLineGridCond : FormCondSetButtonBase
    {
        /// <summary>
        /// Working clone, null until InitData runs.
        /// </summary>
        LineGridCond moLineGridCond;

        public FrmLineGridCond()
        {
            this.InitializeComponent();

            // ヘルプ(?)は無効
            this.HelpButtonVisible = false;
        }

        protected override void ApplyData()
        {
        }
    }
}
