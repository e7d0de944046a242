/*
 * Builds the point page of the polar analysis list and registers three point calculations in it:
 * CalcPointAR, CalcRMaxPointAR and CalcRMinPointAR. Each entry is keyed by the process's own
 * ProcessType and wrapped in a ProcessListItem.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.PointAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMaxPointAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMinPointAR;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.Point {

    /// <summary>
    /// 点処理ページリスト
    /// </summary>
    /// <remarks>
    /// </remarks>
    [System.Serializable]
    public class PolarPointProcessList : ContAnaProcessPage {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PolarPointProcessList()
            : base(E_ContAnaProcessType.PointAR) {
            // One local is reused for all three processes, so each one's ProcessType can be read
            // before it is wrapped.
            BaseContAnaProcess uProcess;

            // The entries are added in a fixed order: CalcPointAR, then CalcRMaxPointAR, then
            // CalcRMinPointAR.
            uProcess = new CalcPointAR();
            List.Add(uProcess.ProcessType, new ProcessListItem(uProcess));

            uProcess = new CalcRMaxPointAR();
            List.Add(uProcess.ProcessType, new ProcessListItem(uProcess));

            uProcess = new CalcRMinPointAR();
            List.Add(uProcess.ProcessType, new ProcessListItem(uProcess));
        }

        /// <summary>
        /// 処理名
        /// </summary>
        public override string ProcessTitle {
            // A fixed string in the same Res_ form that the process classes use for their resource
            // keys.
            get { return "Res_Point"; }
        }

        /// <summary>
        /// 処理ページ分類
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType {
            // PolarProcessList uses this Point value as the key when it registers the page.
            get { return E_FunctionProcessType.Point; }
        }
    }
}
