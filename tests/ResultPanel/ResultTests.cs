/*
 * Exercises the result panel and the manager's result operations on a frame built by FrameFixture.
 * It covers listing a point's formatted parameters, changing a calculation condition with undo,
 * recalculating, manual re-entry during recalculation, deleting selected and all results, and
 * hiding labels with undo. Several tests host the result panel in a shown Form so its layout and
 * tree events run, then call EventCancel before the form is disposed. Tests that need a user reply
 * use a WinForms Timer whose tick runs inside the modal loop and acts as the user. Non-public
 * members are reached by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllElementLabelDelete;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond;
using Brasanor.Selrazo.Tims.Document.Command;
using ContAna.Tests.Frame;
using Xunit;

namespace ContAna.Tests.ResultPanel
{
    /// <summary>
    /// Results of a contour frame: browse, change the condition, recalculate, delete, hide labels.
    /// </summary>
    public class ResultTests
    {
        /// <summary>
        /// Finds a result parameter by symbol and returns its value in the system's string format;
        /// First throws if the symbol is absent.
        /// </summary>
        private static string Actual(IResultCalcData oData, string sSymbol)
        {
            return oData.ResultParameterList.First(o => o.Symbol == sSymbol).ActualToSystemString;
        }

        [Fact]
        public void PointResultIsListedWithItsCoordinates()
        {
            FrameFixture f = new FrameFixture();
            f.Frame.ResultControl();
            IResultCalcData loData = f.AddPoint(3000.0, 2000.0);
            Assert.Single(f.Frame.ContAnaManager.ContAnaProcessResultList);
            Assert.Equal(E_ProcessCondition.Ok, loData.Status);
            Assert.Equal("3.0000", Actual(loData, "Res_X"));
            Assert.Equal("2.0000", Actual(loData, "Res_Z"));
            // 33.6901 equals atan(2000 / 3000) in degrees.
            Assert.Equal("33.6901", Actual(loData, "Res_A"));
        }

        [Fact]
        public void ChangedConditionIsKeptAndRecalculatedAndUndone()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loTarget = f.AddPoint(3000.0, 2000.0);
            // The edit is a clone with only the display flag changed, so the command's effect
            // shows in that flag while the computed values stay the same.
            BaseContAnaProcess loEdit = loTarget.Clone();
            loEdit.DisplayCondFrmElementCond.DisplayCondFlag = true;
            CommandChangeCalcCond loCommand = new CommandChangeCalcCond(f.Frame, loTarget, loEdit);
            loCommand.Execute();
            Assert.True(loTarget.DisplayCondFrmElementCond.DisplayCondFlag);
            Assert.Equal("3.0000", Actual(loTarget, "Res_X"));
            // Undo is expected to put back the flag the target had before Execute.
            loCommand.Undo();
            Assert.False(loTarget.DisplayCondFrmElementCond.DisplayCondFlag);

            // Recalculation with both flags false is expected to succeed and leave Res_Z at
            // 2.0000.
            Assert.True(f.Frame.ContAnaManager.Recalculation(f.Frame, loTarget, false, false));
            Assert.Equal("2.0000", Actual(loTarget, "Res_Z"));
        }

        [Fact]
        public void PanelLetGoWithASelectedResultClearsItsTree()
        {
            FrameFixture f = new FrameFixture();
            f.AddPoint(1000.0, 0.0);
            f.AddPoint(2000.0, 0.0);
            CtlContAnaResult loPanel = (CtlContAnaResult)f.Frame.ResultControl();
            TreeView loTree = loPanel.Controls.Find("trvCalcArea", true).OfType<TreeView>().Single();
            using (Form loHost = new Form())
            {
                loHost.Controls.Add(loPanel);
                loHost.Show();
                // The user picks the first result; the frame is then let go (as Recalculate does).
                loTree.SelectedNode = loTree.Nodes[0];
                // EventCancel is called while a node is selected, and the tree is then expected to
                // be empty.
                loPanel.EventCancel();
            }
            Assert.Empty(loTree.Nodes);
        }

        [Fact]
        public void RefilledParameterListKeepsNoHotRow()
        {
            FrameFixture f = new FrameFixture();
            f.AddPoint(1000.0, 0.0);
            CtlContAnaResult loPanel = (CtlContAnaResult)f.Frame.ResultControl();
            TreeView loTree = loPanel.Controls.Find("trvCalcArea", true).OfType<TreeView>().Single();
            ListView loList = loPanel.Controls.Find("lsvParamArea", true).OfType<ListView>().Single();
            // Mono's hot row of the list (the row under the mouse at a pick).
            PropertyInfo loHot = typeof(ListView).GetProperty("HotItemIndex", BindingFlags.Instance | BindingFlags.NonPublic);
            using (Form loHost = new Form())
            {
                loHost.Controls.Add(loPanel);
                loHost.Show();
                loTree.SelectedNode = loTree.Nodes[0];
                // Marks the last parameter row as hot through the non-public property, then adds a
                // result so the list is refilled.
                loHot.SetValue(loList, loList.Items.Count - 1);
                f.AddPoint(2000.0, 0.0);
                // -1 means no hot row is left after the refill.
                Assert.Equal(-1, loHot.GetValue(loList));
                loPanel.EventCancel();
            }
        }

        [Fact]
        public void GroupButtonsBeyondANarrowResultToolbarAreInItsOverflow()
        {
            FrameFixture f = new FrameFixture();
            f.AddPoint(1000.0, 0.0);
            CtlContAnaResult loPanel = (CtlContAnaResult)f.Frame.ResultControl();
            using (Form loHost = new Form())
            {
                loHost.Controls.Add(loPanel);
                loHost.Show();
                // The toolbar sits two parents below a SplitContainer; a splitter distance of 100
                // narrows it so that the group-display button no longer fits.
                Control loBar = loPanel.Controls.Find("ctbCalcArea", true).Single();
                ((SplitContainer)loBar.Parent.Parent).SplitterDistance = 100;
                ToolStrip loStrip = (ToolStrip)loBar.Controls[0];
                // Single fails the test if no toolbar item, or more than one, carries this
                // tool-tip text.
                ToolStripItem loGroup = loStrip.Items.Cast<ToolStripItem>().Single(o => o.ToolTipText == "Res_GroupDisplay");
                Assert.Equal(ToolStripItemPlacement.Overflow, loGroup.Placement);
                Assert.True(loStrip.OverflowButton.Visible);
                loPanel.EventCancel();
            }
        }

        [Fact]
        public void RecalculationWithManualReEntryGivesTheEnteredResult()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loTarget = f.AddPoint(3000.0, 2000.0);
            ContAnaManager loManager = f.Frame.ContAnaManager;
            // This timer is not disposed, but it stops itself on its first tick, so the reply is
            // given only once.
            Timer loUser = new Timer { Interval = 200 };
            // The user in the manual-input dialog, where the paused step is shown selected: enters its point anew and executes it.
            loUser.Tick += (o, e) =>
            {
                loUser.Stop();
                // The frame that the recalculation activated is a non-public manager property read
                // by reflection; the new point is added in that frame and executed there.
                FrameContAna loFrame = (FrameContAna)typeof(ContAnaManager).GetProperty("RecalcActivateFrameContAna", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loManager);
                loManager.CalcPointAdd(new InputArbitraryPointResult(loFrame, new Point2d(4000.0, 2000.0)));
                loManager.ExecuteController.MenuExecute(loFrame);
            };
            loUser.Start();
            // The menu item is created by reflection with its non-public constructor allowed; its
            // Execute waits in the manual-input dialog until the timer's reply runs.
            IMenuItemFrameResult loRecalc = (IMenuItemFrameResult)Activator.CreateInstance(typeof(CtlContAnaResult).Assembly.GetType("Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.SelectRecalcExecute.MenuItemSelectRecalcExecute"), true);
            loRecalc.Execute(f.Frame, loTarget);
            // Single also checks that the recalculation replaced the result rather than adding
            // one; X comes from the re-entered 4000 and Z stays 2.0000.
            Assert.Equal("4.0000", Actual(loManager.ContAnaProcessResultList.Single(), "Res_X"));
            Assert.Equal("2.0000", Actual(loManager.ContAnaProcessResultList.Single(), "Res_Z"));
            // The reused dialog lets go of its result panel: shown again, the panel's tree would select a node of this run.
            Form loDialog = (Form)typeof(FrameContAnaManualController).GetField("moManualDialog", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The manual dialog is a static non-public field of the controller, so it outlives
            // this run; no result tree may remain inside it.
            Assert.Empty(loDialog.Controls.Find("trvCalcArea", true));
        }

        [Fact]
        public void SelectedAndAllResultsAreDeleted()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loFirst = f.AddPoint(1000.0, 0.0);
            BaseContAnaProcess loSecond = f.AddPoint(2000.0, 0.0);
            f.AddPoint(3000.0, 0.0);
            // Deleting the middle one of three results leaves two, with the first still at index
            // 0.
            f.Frame.ContAnaManager.SelectProcessDelete(f.Frame, loSecond);
            Assert.Equal(2, f.Frame.ContAnaManager.ContAnaProcessResultList.Count);
            Assert.DoesNotContain(loSecond, f.Frame.ContAnaManager.ContAnaProcessResultList);
            Assert.Same(loFirst, f.Frame.ContAnaManager.ContAnaProcessResultList[0]);
            f.Frame.ContAnaManager.AllProcessDelete(f.Frame);
            Assert.Empty(f.Frame.ContAnaManager.ContAnaProcessResultList);
        }

        [Fact]
        public void AllLabelsAreHiddenAndUndoShowsThemAgain()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loResult = f.AddPoint(3000.0, 2000.0);
            // The label flag is recorded before the command so that Undo is compared with the
            // default flag, whatever it is, rather than with a fixed value.
            bool ltShown = loResult.MakeGetElementDisplayInfo().DisplayCondArray.ElementLabel.DisplayFlag;
            IUndoCommand loCommand = new MenuItemAllElementLabelDelete().GetCommand(f.Frame);
            loCommand.Execute();
            Assert.False(loResult.MakeGetElementDisplayInfo().DisplayCondArray.ElementLabel.DisplayFlag);
            loCommand.Undo();
            Assert.Equal(ltShown, loResult.MakeGetElementDisplayInfo().DisplayCondArray.ElementLabel.DisplayFlag);
        }
    }
}
