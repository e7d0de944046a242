/*
 * Builds the pitch page. After the base is given E_ContAnaProcessType.LinePitch, three pitch
 * processes are created and added to the inherited List, each keyed by its ProcessType: line
 * pitch, circle-centre pitch and X-axis pitch.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Pitch
{
    [Serializable]
    public class RectPitchProcessList : ContAnaProcessPage
    {
        public RectPitchProcessList()
            : base(E_ContAnaProcessType.LinePitch)
        {
            // One BaseContAnaProcess local is reused for all three processes. Each add call must
            // follow its assignment, because reassigning first would drop the earlier instance
            // without registering it.
            BaseContAnaProcess _process = new CalcLinePitch();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcCircleCenterPitch();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcXAxisPitch();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_Pitch"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Pitch; }
        }
    }
}
