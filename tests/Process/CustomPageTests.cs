/*
 * Exercises the favourite page of the process page list: adding kinds to it and building its
 * process list, and filling the add/remove dialog from the frame's page list.
 */
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Favourite ("Custom") page: the list the add/remove dialog fills, as the frame's page list gives it.
    /// </summary>
    public class CustomPageTests
    {
        [Fact]
        public void CustomPageListsTheAddedKindsOnceInTheirOrder()
        {
            ProcessDoc loDoc = new ProcessDoc();
            ContAnaProcessPageList loList = loDoc.Frame.ActiveController.ProcessPageList().Clone();
            CustomProcessList loCustom = (CustomProcessList)loList.List[E_FunctionProcessType.Custom];
            // The Custom page is emptied first so the expected list depends only on the three adds
            // below.
            loCustom.List.Clear();

            loCustom.Add(new CalcCircle().ProcessType);
            loCustom.Add(new CalcLine().ProcessType);
            loCustom.Add(new CalcCircle().ProcessType);

            // Circle is added twice, so MakeProcessList is expected to yield Circle then Line, one
            // instance each, in first-add order.
            Assert.Equal(new[] { typeof(CalcCircle), typeof(CalcLine) }, loCustom.MakeProcessList(loList).Select(p => p.GetType()));
        }

        [Fact]
        public void TheAddRemoveDialogOpensOnTheFirstPagesKinds()
        {
            ProcessDoc loDoc = new ProcessDoc();
            using (FrmCalcKindAddDel loForm = new FrmCalcKindAddDel())
            {
                loForm.InitData(loDoc.Frame.ActiveController.ProcessPageList());
                // The dialog's kind list view is found by name through all nested controls and
                // must hold at least one item after InitData.
                Assert.NotEmpty(((ListView)loForm.Controls.Find("lsvSelectCalcKind", true).Single()).Items);
            }
        }
    }
}
