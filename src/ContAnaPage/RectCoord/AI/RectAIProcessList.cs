/*
 * Registers the two AI calculations, CalcAIOneElement and then CalcAITwoElement, on a
 * ContAnaProcessPage created with E_ContAnaProcessType.AIOneElement. The overrides expose the
 * page's title key and E_FunctionProcessType.AI.
 */
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.AI
{
    public class RectAIProcessList : ContAnaProcessPage
    {
        public RectAIProcessList()
            : base(E_ContAnaProcessType.AIOneElement)
        {
            BaseContAnaProcess _process = new CalcAIOneElement();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            // The same local is reused for the second process, and the first instance is already
            // wrapped in its own ProcessListItem before the local is reassigned.
            _process = new CalcAITwoElement();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_CalcAI"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.AI; }
        }
    }
}
