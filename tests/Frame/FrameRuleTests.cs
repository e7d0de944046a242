/*
 * Checks three frame rules against a fresh fixture. The first is which display-mode buttons the
 * mode toolbar enables after InitSettings. The second is which settings a new default frame takes
 * over from a changed frame. The third is that deleting all processes with no results still
 * empties the result groups.
 */
using System.Drawing;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit;
using C1.Win.C1Command;
using Xunit;

namespace ContAna.Tests.Frame
{
    /// <summary>
    /// Frame rules: the collation-mode option gate, defaults a new frame takes, deleting with no results.
    /// </summary>
    public class FrameRuleTests
    {
        private static C1Command Command(ModeChangeToolBar oBar, string sName)
        {
            // Looks up a command by its Name among the toolbar's command links; First throws if no
            // link has that name.
            return oBar.C1ToolBar.CommandLinks.Select(o => o.Command).First(o => o.Name == sName);
        }

        [Fact]
        public void CollationModeButtonIsRefusedWithoutTheOption()
        {
            FrameFixture f = new FrameFixture();
            ModeChangeToolBar loBar = f.Frame.FrameContAnaToolBar.ModeChangeToolBar;
            // InitSettings must run before the buttons' states are read.
            loBar.InitSettings(f.Frame);
            Assert.True(Command(loBar, "cmdRectDispMode").Checked);
            Assert.True(Command(loBar, "cmdPolarDispMode").Enabled);
            // Rectangular mode starts checked and polar is available, but the collation button
            // stays disabled in the loaded test system.
            Assert.False(Command(loBar, "cmdCollationDispMode").Enabled);
        }

        [Fact]
        public void NewFrameTakesTheSavedColourButStartsRectangular()
        {
            FrameFixture f = new FrameFixture();
            // Both commands change the existing frame; NewDefault then shows which of the two a
            // new frame takes over.
            new CommandChangeDataBackColor(f.Frame, Color.Teal).Execute();
            new CommandChangeDisplayMode(f.Frame, E_ContAnaCoordinateMode.PolarCoord).Execute();
            FrameContAna loNew = FrameContAna.NewDefault();
            // Colours are compared by ARGB because Color equality also compares how the colour was
            // named, not only its value.
            Assert.Equal(Color.Teal.ToArgb(), loNew.DataBackColor.ToArgb());
            Assert.Equal(E_ContAnaCoordinateMode.RectCoord, loNew.DisplayMode);
        }

        [Fact]
        public void DeletingAllWithNoResultsStillDropsTheGroups()
        {
            FrameFixture f = new FrameFixture();
            // The group is added straight to the list, with no process result behind it.
            f.Frame.ContAnaManager.ResultGroupManager.ResultGroupList.Add(new ResultGroupElement("G1"));
            f.Frame.ContAnaManager.AllProcessDelete(f.Frame);
            Assert.Empty(f.Frame.ContAnaManager.ResultGroupManager.ResultGroupList);
        }
    }
}
