/*
 * The tests build a document with one measured arc, create a contour analysis on it, and then
 * change which measured forms the analysis links. The first two tests call the form-data manager
 * directly, the way the add/remove dialog's OK applies the user's list. The third drives the
 * dialog itself. It reaches the panel and the dialog's controls by field and control names, and
 * checks the result through the manager's ParentDataList.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using C1.Win.C1Command;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Add and remove a measured form of an analysis, as the add/remove dialog applies the user's list on OK,
    /// and through the dialog itself, opened from the condition panel's command.
    /// </summary>
    public class AddRemoveShapesTests
    {
        /// <summary>
        /// A second arc of 30 points is linked to slot 2 and then removed. The frame's slot-2 form
        /// is deleted before its data is removed from the manager.
        /// </summary>
        [Fact]
        public void AFormAddedToASlotIsLinkedAndRemovingItUnlinksIt()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loFirst = loDoc.SelectFormData;
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            var loSecond = AnaDoc.Measured(30);
            loDoc.AddFormData(loSecond);
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();

            loManager.FormDataManager.AddFormParentDataLink(2, loSecond);
            Assert.Equal(new[] { loFirst, loSecond }, loManager.ParentDataList);

            loManager.RectFormDelete(loFrame, 2);
            loManager.FormDataManager.RemoveFormData(2);
            Assert.Equal(new[] { loFirst }, loManager.ParentDataList);
        }

        /// <summary>With all ten measured slots in use, a further form is not linked and the analysis stays as it was.</summary>
        [Fact]
        public void AFullAnalysisLinksNoFurtherForm()
        {
            // The document's first arc takes slot 1. The loop fills slots 2 to 10 with arcs of 32
            // to 40 points, so the analysis holds ten forms.
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            for (int i = 2; i <= 10; i++)
            {
                var loData = AnaDoc.Measured(30 + i);
                loDoc.AddFormData(loData);
                loManager.FormDataManager.AddFormParentDataLink(i, loData);
            }
            var loParents = loManager.ParentDataList.ToList();
            var loEleventh = AnaDoc.Measured(30);
            loDoc.AddFormData(loEleventh);

            // Two more forms are tried: one in the document linked without a slot number, and one
            // never added to the document. Neither may change the list or the selected form
            // number.
            loManager.FormDataManager.AddFormParentDataLink(loEleventh);
            loManager.FormDataManager.AddFormNoPoolDataLink(AnaDoc.Measured(30));
            Assert.Equal(loParents, loManager.ParentDataList);
            Assert.Equal(10, loManager.FormDataManager.RectSelectFormNumber);
        }

        /// <summary>
        /// The Shown handler runs inside ShowDialog's modal loop, does the user's clicks, then
        /// closes the dialog with OK.
        /// </summary>
        [Fact]
        public void TheAddRemoveCommandIsEnabledAndItsDialogShowsIconsAddsTheSecondFormAndOffersNoDeleteWithoutASlot()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            var loSecond = AnaDoc.Measured(30);
            loDoc.AddFormData(loSecond);
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();
            // Activating the frame builds its operation controls, and the panel is searched for
            // among them. The add/delete command is a private field, so it is read by reflection.
            loDoc.ActiveDblClickFrame(loFrame);
            var loPanel = All(loFrame.OperationControl()).OfType<CtlAnaCondPanel>().Single();
            Assert.True(((C1Command)typeof(CtlAnaCondPanel).GetField("cmdFormDataAddDel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loPanel)).Enabled);

            using (var loForm = new FrmAddRemoveContAnaFromData())
            {
                loForm.Init(loFrame);
                var loSlots = (DataGridView)loForm.Controls.Find("dgvManagerData", true).Single();
                var loPool = (DataGridView)loForm.Controls.Find("dgvPoolItems", true).Single();
                var loDelete = (Button)loForm.Controls.Find("btnDelete", true).Single();
                bool ltDeleteOff = false;
                loForm.Shown += (o, e) =>
                {
                    // Single throws unless exactly one pool row is visible; the test relies on
                    // that row being the second arc.
                    loPool.Rows.Cast<DataGridViewRow>().Single(r => r.Visible).Selected = true;
                    ((Button)loForm.Controls.Find("btnAdd", true).Single()).PerformClick();
                    DataGridViewRow loAdded = loSlots.SelectedRows[0];
                    // After Add, the new slot row is the selected row. Selecting and then
                    // deselecting it leaves no slot selected, and the Delete button is then
                    // expected to be disabled.
                    loSlots.ClearSelection();
                    loAdded.Selected = true;
                    loAdded.Selected = false;
                    ltDeleteOff = !loDelete.Enabled;
                    loForm.AcceptButton.PerformClick();
                };
                Assert.Equal(DialogResult.OK, loForm.ShowDialog());
                Assert.True(ltDeleteOff);
                // Column 2 of every slot row holds an icon image.
                Assert.All(loSlots.Rows.Cast<DataGridViewRow>(), r => Assert.IsAssignableFrom<Image>(r.Cells[2].Value));
            }
            Assert.Equal(loSecond, loManager.ParentDataList.Last());
        }

        /// <summary>
        /// Yields every descendant of c depth first, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
