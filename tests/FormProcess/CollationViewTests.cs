using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>J56: collation results shown as the substantial or the line view.</summary>
    public class CollationViewTests
    {
        [Fact]
        public void LineViewReplacesTheSubstantialViewAndUndoBringsItBack()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 2.0, 21);
            loDoc.AddNominal(x => 0.5 * x, 0.001);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();

            new CommandChangeDisplayMode(loDoc.Frame, E_ContAnaCoordinateMode.Collation).Execute();
            Assert.IsType<SubstantialDrawController>(loDoc.Frame.ActiveController);
            var loCommand = new CommandChangeCollationViewMode(loDoc.Frame, E_CollationMode.LineDraw);
            loCommand.Execute();
            Assert.IsType<LineDrawController>(loDoc.Frame.ActiveController);
            loCommand.Undo();
            Assert.IsType<SubstantialDrawController>(loDoc.Frame.ActiveController);
        }
    }
}
