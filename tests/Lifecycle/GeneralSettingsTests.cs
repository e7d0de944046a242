/*
 * Drives the contour pages of the host's General-Settings dialog without showing it. RunDialog
 * builds the page tree into a list and ticks boxes on the display-item panel. On OK it applies
 * every page before the system-wide apply. It then reports the live overlap setting and puts the
 * overlap and create settings back. The tests compare that report for OK against cancel, and with
 * the create box unticked after the overlap box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// The "Contour" pages of the host's General-Settings dialog.
    /// </summary>
    public class GeneralSettingsTests
    {
        private static IEnumerable<CondTreeNode> All(CondTreeNode oNode)
        {
            // Pre-order walk: the node first, then each child's subtree in tree order, so the keys
            // below read as the root followed by its descendants depth first.
            return new[] { oNode }.Concat(oNode.Nodes.Cast<CondTreeNode>().SelectMany(All));
        }

        /// <summary>Builds the pages, ticks the overlap box as the user would, then OK (apply every page, then GeneralApplyData) or cancel.</summary>
        private static bool RunDialog(bool tOk, bool tUntickCreate = false)
        {
            ContAnaSystem loSystem = TestData.System;
            loSystem.LoadSystem();
            var loList = new CondTreeNodeList();
            using (var loFrm = new FrmGeneralSettings())
            {
                loSystem.SetGeneralInfo();
                loSystem.MakeGeneralCondTreeNode(loList, loFrm);
                // The contour system must add exactly one root; Single fails the test if it adds
                // none or more than one.
                CondTreeNode loRoot = loList.List.Single();
                Assert.Equal("Res_Contour", loRoot.ResKey);
                Assert.Equal(new[] { "Res_Contour", "Res_DisplayItem", "Res_ContAnaData", "Res_DisplaySet" }, All(loRoot).Select(o => o.ResKey));

                Control loPanel = All(loRoot).Single(o => o.ResKey == "Res_DisplayItem").PartnerCondTreeViewPanelControl;
                ((CheckBox)loPanel.Controls.Find("chkCreateAnalysisData", true).Single()).Checked = true;
                ((CheckBox)loPanel.Controls.Find("chkOverlapContAna", true).Single()).Checked = true;
                // Unticking create after overlap is ticked lets the result show whether clearing
                // create also clears overlap.
                if (tUntickCreate) ((CheckBox)loPanel.Controls.Find("chkCreateAnalysisData", true).Single()).Checked = false;
                if (tOk)
                {
                    foreach (CondTreeNode loNode in All(loRoot)) ((CondPanelBase)loNode.PartnerCondTreeViewPanelControl).ApplyData();
                    loSystem.GeneralApplyData();
                }
            }
            bool ltResult = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsOverlapContAna;
            // Sets the shared singleton back to overlap off and create on, so later tests start
            // from these values.
            ContAnaSystemCond.GetInstance.GeneralSettingCond.IsOverlapContAna = false;
            ContAnaSystemCond.GetInstance.GeneralSettingCond.IsCreateAnalysisData = true;
            return ltResult;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OkAppliesTheEditedPagesAndCancelLeavesTheLiveSettings(bool tOk)
        {
            Assert.Equal(tOk, RunDialog(tOk));
        }

        [Fact]
        public void UntickingCreateAnalysisDataClearsTheOverlap()
        {
            Assert.False(RunDialog(true, true));
        }
    }
}
