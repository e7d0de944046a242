/*
 * Sets up the single roughness-data page. After the base receives
 * E_ContAnaProcessType.NormalSurfDataTransfer, four surface-data processes are created, wrapped in
 * ProcessListItem and added to the inherited List in this order: normal, line, circle and nominal.
 * Each is keyed by its ProcessType, and ProcessTitle and FunctionProcessType return fixed values
 * for the page.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.LineCalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.CircleCalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NominalCalc;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.RoughnessOperation
{
    [Serializable]
    public class RectRoughnessOperationProcessList : ContAnaProcessPage
    {
        public RectRoughnessOperationProcessList()
            : base(E_ContAnaProcessType.NormalSurfDataTransfer)
        {
            BaseContAnaProcess _process = new CalcNormalSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcLineSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            _process = new CalcCircleSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
            // The nominal process is the fourth entry and has no counterpart in the dual page's
            // list.
            _process = new CalcNominalSurfData();
            List.Add(_process.ProcessType, new ProcessListItem(_process));
        }

        public override string ProcessTitle
        {
            get { return "Res_RoughnessOperation"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Roughness; }
        }
    }
}
