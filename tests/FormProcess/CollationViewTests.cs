using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Collation results shown as the substantial or the line view.</summary>
    public class CollationViewTests
    {
        /// <summary>A profile collated with its nominal, shown in collation mode.</summary>
        private static FormDoc Collated()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 2.0, 21);
            loDoc.AddNominal(x => 0.5 * x, 0.001);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();
            new CommandChangeDisplayMode(loDoc.Frame, E_ContAnaCoordinateMode.Collation).Execute();
            return loDoc;
        }

        /// <summary>In collation mode a point of the selected form is the design point that the view draws at that index.</summary>
        [Fact]
        public void ACollationModePointIsTheDrawnDesignPoint()
        {
            var loDoc = Collated();
            var loForms = loDoc.Manager.FormDataManager;
            IRPoint2d loDrawn = loForms.SubstantialDrawControl.DesignData[20];
            IRPoint2d loPoint = loForms.SelectFormPoint(20);
            Assert.Equal(loDrawn.X, loPoint.X, 9);
            Assert.Equal(loDrawn.Z, loPoint.Z, 9);
        }

        [Fact]
        public void LineViewReplacesTheSubstantialViewAndUndoBringsItBack()
        {
            var loDoc = Collated();
            Assert.IsType<SubstantialDrawController>(loDoc.Frame.ActiveController);
            var loCommand = new CommandChangeCollationViewMode(loDoc.Frame, E_CollationMode.LineDraw);
            loCommand.Execute();
            Assert.IsType<LineDrawController>(loDoc.Frame.ActiveController);
            loCommand.Undo();
            Assert.IsType<SubstantialDrawController>(loDoc.Frame.ActiveController);
        }

        [Fact]
        public void SubstantialViewsVerticalAxisReadsTheProfilesUnit()
        {
            var loDoc = Collated();
            // The unit text of the axis, whose labels show the profile's lengths as the rectangular view's do.
            PropertyInfo loUnit = typeof(DisplayController).GetProperty("VUnit", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(loUnit.GetValue(loDoc.Frame.FrameDisplayManager.RectCoordController), loUnit.GetValue(loDoc.Frame.ActiveController));
        }

        /// <summary>With NG only on, the line view keeps the difference line of each NG point (all that meet the profile here).</summary>
        [Fact]
        public void LineViewWithNGOnlyShowsTheNGPoints()
        {
            var loDoc = Collated();
            new CommandChangeCollationViewMode(loDoc.Frame, E_CollationMode.LineDraw).Execute();
            var loController = (LineDrawController)loDoc.Frame.ActiveController;
            loController.CollationDisplayCond.NGOnlyDisplay = true;
            loController.UpdateDrawData();
            Assert.Equal(2 * 20, loDoc.Manager.FormDataManager.LineDrawControl.DiffLines().Length);
        }

        /// <summary>The line view's grid dialog edits a clone: its line colours reach the view only when applied.</summary>
        [Fact]
        public void LineViewGridDialogEditsLeaveTheViewAsItWas()
        {
            var loDoc = Collated();
            new CommandChangeCollationViewMode(loDoc.Frame, E_CollationMode.LineDraw).Execute();
            LineGridCond loLive = ((LineDrawController)loDoc.Frame.ActiveController).LineGridCond;
            int lnGrid = loLive.LineTypeGridCond.GridLineStyle.LineColor.ToArgb();
            int lnSeparator = loLive.LineTypeGridCond.SeparatorStyle.LineColor.ToArgb();
            LineGridCond loEdit = loLive.Clone();
            loEdit.LineTypeGridCond.GridLineStyle.LineColor = Color.Red;
            loEdit.LineTypeGridCond.SeparatorStyle.LineColor = Color.Red;
            Assert.Equal(lnGrid, loLive.LineTypeGridCond.GridLineStyle.LineColor.ToArgb());
            Assert.Equal(lnSeparator, loLive.LineTypeGridCond.SeparatorStyle.LineColor.ToArgb());
        }

        /// <summary>A thinning typed into the collation toolbar is applied to the view when it is entered.</summary>
        [Fact]
        public void TypedThinningIsApplied()
        {
            var loDoc = Collated();
            var loBar = new CollationToolBar();
            loBar.InitSettings(loDoc.Frame);
            loDoc.Frame.FrameContAnaToolBar.FireCommandEvent += (o, e) => e.Command.Execute();
            Control loBox = ((ToolStrip)loBar.C1ToolBar.Controls[0]).Items.OfType<ToolStripControlHost>().Single(o => o.Control is MLangInputInt).Control;
            loBox.Text = "10";
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loBox, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal(10, ((SubstantialDrawController)loDoc.Frame.ActiveController).CollationDisplayCond.ThinOut);
        }
    }
}
