/*
 * Builds the contour option dialog by reflection and fills it from a fresh default option
 * condition and the system's option settings. It then redraws the dialog and lists its top-level
 * tree nodes to check which pages are shown and in which order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// The pages of the contour option dialog, built as the dialog builds them when shown.
    /// </summary>
    public class OptionDialogTests
    {
        [Fact]
        public void DialogShowsTolerancesAndViewResetButNotTheLeadAnglePageWithoutTheOption()
        {
            TestData.System.LoadSystem();
            var loCond = (ContAnaOptionCond)DocumentSystem.ContAnaOptionCond;
            // The dialog class is internal: made as ShowSettingDialog makes it, without showing it.
            System.Type loType = typeof(ContAnaOptionCond).Assembly.GetType("Brasanor.Selrazo.Tims.ContAna.ContAnaOption.FrmContAnaOption");
            using (var loFrm = (FrmSlideTreeView)System.Activator.CreateInstance(loType))
            {
                // InitData is looked up by name because the dialog type is only reachable through
                // reflection.
                loType.GetMethod("InitData").Invoke(loFrm, new object[] { loCond.InterfaceNewDefault(), ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond });
                loFrm.Redraw();
                var loTree = (CondTreeView)loFrm.Controls.Find("ctlTreeViewControl", true).Single();
                var loNodes = new List<CondTreeNode>();
                // Follows NextNode from the top node, so only the top-level sibling pages are
                // listed, not their children.
                for (TreeNode lo = loTree.TopNode; lo != null; lo = lo.NextNode) loNodes.Add((CondTreeNode)lo);

                Assert.Equal(2, loNodes.Count);
                Assert.IsType<CtlTolerance>(loNodes[0].PartnerCondTreeViewPanelControl);
                // The reset panel's type is compared by name, since the type is not referenced
                // directly here.
                Assert.Equal("CtlConditionviewReset", loNodes[1].PartnerCondTreeViewPanelControl.GetType().Name);
                Assert.DoesNotContain(loNodes, o => o.ResKey == "Res_LeadAngleProjection");
            }
        }
    }
}
