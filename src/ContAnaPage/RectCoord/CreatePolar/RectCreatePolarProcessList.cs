/*
 * Page listing the polar-coordinate creation processes: automatic, detailed and transfer, each
 * wrapped in a ProcessListItem and keyed by the ProcessType the process reports. The base
 * constructor receives CreatePolarAutomatic, and the page title and the function type used for XML
 * saving are fixed by the two overrides.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarAutomatic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarDetail;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CreatePolar
{
    /// <summary>
    /// 極座標生成ページのリスト
    /// </summary>
    [System.Serializable]        
    public class RectCreatePolarProcessList : ContAnaProcessPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RectCreatePolarProcessList()
            : base(E_ContAnaProcessType.CreatePolarAutomatic)
        {
            BaseContAnaProcess oBaseContAnaProcess;
            oBaseContAnaProcess = new CalcCreatePolarAutomatic();
            // The key comes from the process instance itself, so each entry is found under the
            // same type that the process reports, not under a value written out here.
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            oBaseContAnaProcess = new CalcCreatePolarDetail();
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            oBaseContAnaProcess = new CalcTransferPolar();
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));
        }


        /// <summary>
        /// ページのタイトル
        /// </summary>
        public override string ProcessTitle { get { return "Res_PolarData"; } }
        /// <summary>
        /// 機能プロセスのリストのタイプXML保存用
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType { get { return E_FunctionProcessType.CreatePolar; } }
    }

}
