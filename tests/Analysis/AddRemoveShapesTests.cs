using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// J20: add a measured form to an analysis through the add/remove dialog (its list, Add button and OK).
    /// </summary>
    public class AddRemoveShapesTests
    {
        [Fact]
        public void AddingAPoolDataLinksItAsTheNextForm()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loFirst = loDoc.SelectFormData;
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            var loSecond = AnaDoc.Measured(30);
            loDoc.AddFormData(loSecond);
            loDoc.SelectFormData = loManager;
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();

            using (var loFrm = new FrmAddRemoveContAnaFromData())
            {
                loFrm.Init(loFrame);
                loFrm.Show();
                var loCtl = (CtlAddRemoveContAnaFormData)loFrm.Controls.Find("ctlAddRemoveContAnaFormData1", true).Single();
                var loPool = (DataGridView)loCtl.Controls.Find("dgvPoolItems", true).Single();
                // The pool lists both measured data; the one already in the analysis is hidden.
                Assert.Equal(new[] { false, true }, loPool.Rows.Cast<DataGridViewRow>().Select(o => o.Visible));
                loPool.ClearSelection();
                loPool.Rows[1].Selected = true;
                ((Button)loCtl.Controls.Find("btnAdd", true).Single()).PerformClick();
                Assert.True(loCtl.ApplyData());
                loFrm.Close();
            }
            Assert.Equal(new[] { loFirst, loSecond }, loManager.ParentDataList);
        }
    }
}
