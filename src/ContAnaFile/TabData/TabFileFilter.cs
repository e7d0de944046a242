/*
 * Describes tab-separated text files for file dialogs with a fixed description string and the txt
 * extension.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData
{
    public class TabFileFilter : IDialogFilter
    {
        public string Description { get { return "Res_ContAnaTxtTabFilter"; } }
        public string Extension { get { return "txt"; } }
    }
}
