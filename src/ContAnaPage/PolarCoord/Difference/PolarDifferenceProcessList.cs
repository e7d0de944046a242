/*
 * Builds the polar-coordinate difference page. The constructor passes
 * E_ContAnaProcessType.Difference to the ContAnaProcessPage base and then registers a single
 * CalcAxisDiffAR process in the inherited List. The two overrides report the page's title key and
 * its E_FunctionProcessType.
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
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.PolarCoord.Difference
{
    [Serializable]
    public class PolarDifferenceProcessList : ContAnaProcessPage
    {
        public PolarDifferenceProcessList() : base(E_ContAnaProcessType.Difference)
        {
            // Only one process is registered on this page, so List holds a single entry after
            // construction.
            BaseContAnaProcess _process = new CalcAxisDiffAR();
            // Each entry is keyed by the process's own ProcessType, so the key always matches the
            // type the wrapped process reports.
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_CoordDiff"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Difference; }
        }
    }
}
