/*
 * Sets up the dual roughness-data page. The base is created with
 * E_ContAnaProcessType.DualSurfDataTransfer, then the normal, line and circle dual surface-data
 * processes are each wrapped in a ProcessListItem and added under their own ProcessType. The
 * overrides return this page's title key and E_FunctionProcessType.RoughnessDual.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.NormalDualCalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.LineDualCalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.CircleDualCalc;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.RoughnessDualOperation
{
    [Serializable]
    public class RectRoughnessDualProcessList : ContAnaProcessPage
    {
        public RectRoughnessDualProcessList()
            : base(E_ContAnaProcessType.DualSurfDataTransfer)
        {
            // These three dual processes mirror the normal, line and circle processes of the
            // single roughness page, which also has a nominal process that this page lacks.
            BaseContAnaProcess _process = new CalcNormalDualSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcLineDualSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcCircleDualSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_RoughnessDualOperation"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.RoughnessDual; }
        }
    }
}
