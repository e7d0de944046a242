/*
 * Registers three file-output processes on a page built with E_ContAnaProcessType.FormPrint: form
 * print, form data and CAD form data, in that order. The overrides give the page's title key and
 * E_FunctionProcessType.FileOutput.
 */
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormPrint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.CadFormData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CreateFile
{
    public class RectCreateFileProcessList : ContAnaProcessPage
    {
        public RectCreateFileProcessList()
            : base(E_ContAnaProcessType.FormPrint)
        {
            // Every entry is added under the ProcessType read from the new instance, so the key is
            // never written separately from the process it indexes.
            BaseContAnaProcess _process = new CreateFormPrint();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CreateFormData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CreateCadFormData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_FileOutput"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.FileOutput; }
        }
    }
}
