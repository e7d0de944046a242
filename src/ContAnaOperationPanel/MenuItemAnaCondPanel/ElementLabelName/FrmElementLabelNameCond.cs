/*
 * Dialog hosting CtlElementLabelNameCond, where the control edits a clone made in InitData and
 * GetData copies it onto the caller's object.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    public partial class FrmElementLabelNameCond : FormCondSetButtonBase
    {
        /// <summary>
        /// Clone being edited, null until InitData.
        /// </summary>
        ElementLabelNameCond moElementLabelNameCond;

        public FrmElementLabelNameCond()
        {
            InitializeComponent();
        }

        protected override void ApplyData()
        {
        }
    }
}
