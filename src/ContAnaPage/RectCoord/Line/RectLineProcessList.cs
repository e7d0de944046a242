/*
 * Gathers the seven straight-line constructions of the rectangular-coordinate page. The
 * constructor passes E_ContAnaProcessType.Line to the base, then creates each line process, wraps
 * it in a ProcessListItem and adds it to the inherited List under its own ProcessType.
 * ProcessTitle and FunctionProcessType return fixed values, so every instance reports the same
 * title key and function type.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Perpendicular;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.MidLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ContactLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Bisector;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.VirtualLine;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Line
{
    [Serializable]
    public class RectLineProcessList : ContAnaProcessPage
    {
        public RectLineProcessList()
            : base(E_ContAnaProcessType.Line)
        {
            // Processes are added in a fixed order: line, perpendicular, mid line, contact line,
            // parallel line, bisector, virtual line. A new construction is added by appending
            // another create-and-add pair here.
            BaseContAnaProcess _process = new CalcLine();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcPerpendicular();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcMidLine();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcContactLine();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcParallelLine();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcBisector();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcVirtualLine();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_StraightLine"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Line; }
        }
    }
}
