/*
 * Drives result grouping through its undoable edit command, and follows the paths that hand
 * results to the host's composite-data and Q-DAS output-setting views. Each test builds its
 * results with FrameFixture.AddPoint on a fresh frame. Grouping edits a clone of the result group
 * manager and passes it to the command, and the assertions read the frame's own manager after
 * Execute and Undo. The composite-data test reads parameter values as formatted strings. The Q-DAS
 * tests inspect the setting panel's grid directly, then through the dialog opened from the element
 * display page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using ContAna.Tests.Frame;
using Xunit;

namespace ContAna.Tests.ResultPanel
{
    /// <summary>
    /// Grouping results, and the results handed to the host's composite-data window.
    /// </summary>
    public class GroupAndCompositeTests
    {
        [Fact]
        public void TwoResultsAreGroupedAndUndoSplitsThemAgain()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loFirst = f.AddPoint(1000.0, 0.0);
            BaseContAnaProcess loSecond = f.AddPoint(2000.0, 0.0);
            // The edit is built on a clone and handed to the command; the checks after Execute
            // read the frame's own manager, not this clone.
            ResultGroupManager loEdit = f.Frame.ContAnaManager.ResultGroupManager.Clone();
            // These are the expand states of the top-level entries before the edit, and they are
            // passed to the command with the edited list.
            List<bool> loExpand = loEdit.ResultGroupList.Select(o => o.Expand).ToList();
            Assert.Equal(2, loEdit.ResultGroupList.Count);
            ResultGroupElement loGroup = new ResultGroupElement("G1");
            loGroup.ResultCalcDataList.AddRange(loEdit.ResultGroupList);
            loEdit.ResultGroupList.Clear();
            loEdit.ResultGroupList.Add(loGroup);

            CommandResultGroupEdit loCommand = new CommandResultGroupEdit(f.Frame, loEdit, loExpand, new List<string>());
            loCommand.Execute();
            IResultCalcData loHeld = Assert.Single(f.Frame.ContAnaManager.ResultGroupManager.ResultGroupList);
            Assert.True(loHeld.IsGroupElement);
            // The group keeps the two points in the order they were added, and its status is Ok.
            Assert.Equal(new IResultCalcData[] { loFirst, loSecond }, loHeld.ResultCalcDataList);
            Assert.Equal(E_ProcessCondition.Ok, loHeld.Status);
            // Undo is expected to restore the two separate top-level entries.
            loCommand.Undo();
            Assert.Equal(2, f.Frame.ContAnaManager.ResultGroupManager.ResultGroupList.Count);
        }

        [Fact]
        public void CompositeDataListsEachParameterOfTheResults()
        {
            FrameFixture f = new FrameFixture();
            f.AddPoint(3000.0, 2000.0);
            ICondCompositeData loCond = TestData.System.GetLastValueCondCompositeData(true, f.Frame.ContAnaManager);
            // The condition is bound to the frame's manager before the display parameters are
            // requested; the input 3000.0 is expected back as the string "3.0000".
            loCond.FormData = f.Frame.ContAnaManager;
            List<CompositeDataDispParam> loList = TestData.System.GetCompositeDataDispParam(loCond, null);
            CompositeDataDispParam loX = loList.First(o => o.Symbol == "Res_X");
            Assert.Equal("3.0000", loX.Actual);
            Assert.Equal("2.0000", loList.First(o => o.Symbol == "Res_Z").Actual);
        }

        [Fact]
        public void QDasSettingPanelListsTheKFieldsOfTheFirstParameter()
        {
            FrameFixture f = new FrameFixture();
            CalcParameterElement loPoint = (CalcParameterElement)f.AddPoint(3000.0, 2000.0);
            using (CtlQDasOutputSettingPanel loPanel = new CtlQDasOutputSettingPanel())
            {
                loPanel.InitData(loPoint.ParameterList);
                DataGridView loGrid = (DataGridView)loPanel.Controls.Find("dgvQDasOutputSetting", true).Single();
                // Column 1 of the grid is expected to hold K2002 and K2003, in that order, for the
                // point's parameters.
                Assert.Equal(new[] { "K2002", "K2003" }, loGrid.Rows.Cast<DataGridViewRow>().Select(o => (string)o.Cells[1].Value));
                // An empty characteristic description shows the parameter's symbol.
                Assert.Equal(loPoint.ParameterList.First().Value.Symbol, loGrid.Rows[0].Cells[4].Value);
            }
        }

        [Fact]
        public void QDasDialogOfTheElementDisplayPageShowsTheWholeItemGrid()
        {
            FrameFixture f = new FrameFixture();
            CondTreeNodeList loList = new CondTreeNodeList();
            f.AddPoint(3000.0, 2000.0).CondTreeNode(loList);
            UserControl loPage = loList.List[0].PartnerCondTreeViewPanelControl;
            // Set from the timer callback while the dialog is open, and read once the modal call
            // returns.
            bool tInView = false;
            // A WinForms timer ticks through the message loop that the modal dialog runs, so the
            // callback can inspect and close the dialog; the timer is not stopped, so every tick
            // closes any such dialog still open.
            using (Timer loUser = new Timer { Interval = 300 })
            {
                // The user looks at the dialog and cancels it.
                loUser.Tick += (o, e) => Application.OpenForms.OfType<FrmQDasOutputSetting>().ToList().ForEach(x =>
                {
                    Control loPanel = x.Controls.OfType<CtlQDasOutputSettingPanel>().Single();
                    // Passes only if the grid's bounds lie wholly inside the panel's client
                    // rectangle.
                    tInView = loPanel.ClientRectangle.Contains(loPanel.Controls.Find("dgvQDasOutputSetting", true).Single().Bounds);
                    // Setting DialogResult closes the modal dialog, which lets the reflective
                    // Invoke below return.
                    x.DialogResult = DialogResult.Cancel;
                });
                loUser.Start();
                // The page shows the button only with the Q-DAS option (TD_014), which is off: its click handler runs.
                loPage.GetType().GetMethod("btnQDasTypeOutputSetting_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loPage, new object[] { null, EventArgs.Empty });
            }
            Assert.True(tInView);
        }
    }
}
