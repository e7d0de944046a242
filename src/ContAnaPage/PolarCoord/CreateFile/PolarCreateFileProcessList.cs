/*
 * Process page for AutoReport file output in polar coordinates. Its constructor registers the form
 * print, form data and CAD form data processes, each keyed by the ProcessType it reports, with
 * FormPrint as the initial selected process type.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.CadFormDataAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.FormDataAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.FormPrintAR;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.CreateFile
{
    /// <summary>
    /// ファイル出力 極座標-AutoReport
    /// </summary>
    [System.Serializable]
    public class PolarCreateFileProcessList : ContAnaProcessPage
    {

        /// <summary>
        /// ファイル出力 極座標-AutoReport 初期化
        /// </summary>
        public PolarCreateFileProcessList()
            : base(E_ContAnaProcessType.FormPrint)
        {
            // Each process is wrapped in a ProcessListItem under the type it reports. Later
            // lookups by type, such as deserialization and Copy, therefore find these same items.
            BaseContAnaProcess oProcess;

            oProcess = new CreateFormPrintAR();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));

            oProcess = new CreateFormDataAR();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));

            oProcess = new CreateCadFormDataAR();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));
        }

        /// <summary>
        /// 処理ページの名称を設定
        /// </summary>
        public override string ProcessTitle
        {
            // Same title resource key as the collation file output page.
            get { return "Res_FileOutput"; }
        }

        /// <summary>
        /// 処理分類	
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            // Places this page in the file output category.
            get { return E_FunctionProcessType.FileOutput; }
        }
    }
}
