/*
 * Builds the process page for the special calculations. The constructor creates one instance of
 * each of six calculation processes, wraps each in a ProcessListItem and registers it in the
 * inherited List under that process's own ProcessType. The page reports a resource key as its
 * title and Special as its function type.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.OverPin;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSConstCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSProfile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Special
{
    public class RectSpecialProcessList : ContAnaProcessPage
    {
        public RectSpecialProcessList()
            : base(E_ContAnaProcessType.OverPin) // 少なくともひとつは渡すこと
        {
            // One variable is reused for each process, so that its ProcessType can serve as the
            // key of the entry that wraps it.
            BaseContAnaProcess oPrc;

            // オーバーピン径
            oPrc = new CalcOverPin();
            // Entries are added in the order they are created here, with one entry for each
            // process type.
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

            // BS円
            oPrc = new CalcBSCircle();
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

            // BS等線長円
            oPrc = new CalcBSConstCircle();
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

            // BS輪郭形状
            oPrc = new CalcBSProfile();
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

            // 距離と比率
            oPrc = new CalcDistanceAndRatio();
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

            // ネジ径
            oPrc = new CalcScrewDiameter();
            List.Add(oPrc.ProcessType, new ProcessListItem(oPrc));

        }


        public override string ProcessTitle
        {
            // The title is given as the resource key Res_Special_Calculation rather than as
            // display text.
            get { return "Res_Special_Calculation"; }
        }

        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Special; }
        }

    }
}
