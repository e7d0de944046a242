/*
 * Checks two Analysis-menu commands on documents built by AnaDoc: applying an existing contour
 * analysis to other measured data, and cloning an analysis. Each test builds a fresh document,
 * calls the menu item's GetCommand and pushes the command through AddUndoCommand as the host does.
 * It then inspects the document's FormDataList and FrameList. The apply tests reach the internal
 * per-manager menu item by reflection and construct it with the chosen manager. Refusals are
 * checked by the TimsErrorException's ErrorId and by the data count staying the same.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using ContAna.Tests.Process;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Apply an analysis to other data; duplicate an analysis (deep copy through a temporary zip).
    /// </summary>
    public class ApplyCloneTests
    {
        [Fact]
        public void ApplyWithoutAnyAnalysisIsRefused()
        {
            var loDoc = AnaDoc.NewDocument();
            // NewDocument adds only the read data, so there is no ContAnaManager to apply.
            // GetCommand itself throws, and no command ever reaches the undo list.
            var loError = Assert.Throws<TimsErrorException>(() => new MenuItemApplyContAna().GetCommand(loDoc));
            Assert.Equal("E0125400", loError.ErrorId);
            // The single entry is the read .cud data, so the refused command added nothing.
            Assert.Single(loDoc.Document.FormDataList);
        }

        [Fact]
        public void ApplyMakesACopyOfTheChosenAnalysisOnTheSelectedData()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            // Measured is added directly, without a .cud round trip, so loOther is the very object
            // later expected as the copy's parent.
            var loOther = AnaDoc.Measured(30);
            loDoc.AddFormData(loOther);

            // What the application dialog runs on OK for the chosen analysis (the class is internal).
            Type loType = typeof(MenuItemApplyContAna).Assembly.GetType("Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna.MenuItemApplyContAnaManager");
            // The item's constructor takes the manager to copy. The cast to MenuItemCreateFormData
            // is what gives access to GetCommand.
            var loItem = (MenuItemCreateFormData)Activator.CreateInstance(loType, loManager);
            loDoc.AddUndoCommand(loItem.GetCommand(loDoc));

            // The test takes the last ContAnaManager in the list as the new copy.
            var loCopy = loDoc.Document.FormDataList.OfType<ContAnaManager>().Last();
            Assert.NotSame(loManager, loCopy);
            // The copy is parented on the newly added data, while the original keeps its one
            // parent, the first read data.
            Assert.Same(loOther, loCopy.ParentData(0));
            Assert.Same(loManager.ParentData(0), loManager.ParentDataList.Single());
        }

        [Fact]
        public void CloneCopiesTheAnalysisWithItsFramesAndUndoRemovesIt()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            // Frame count before cloning, compared after Undo to show that the clone's frame goes
            // away with it.
            int lnFrames = loDoc.Document.FrameList.Count;
            // Cloning acts on the selection here, so the manager is selected before GetCommand.
            loDoc.SelectFormData = loManager;

            loDoc.AddUndoCommand(new MenuItemContAnaClone().GetCommand(loDoc));

            var loCopy = loDoc.Document.FormDataList.OfType<ContAnaManager>().Last();
            Assert.NotSame(loManager, loCopy);
            // The clone shares the original's parent data object and holds as many process
            // results.
            Assert.Same(loManager.ParentData(0), loCopy.ParentData(0));
            Assert.Equal(loManager.ContAnaProcessResultList.Count, loCopy.ContAnaProcessResultList.Count);
            // Exactly one FrameContAna shows the copy.
            Assert.Single(loDoc.Document.FrameList.OfType<FrameContAna>(), o => o.ContAnaManager == loCopy);

            // Undo of the clone command leaves the original as the only manager and restores the
            // frame count.
            loDoc.UndoRedoManager.Undo();
            Assert.Same(loManager, loDoc.Document.FormDataList.OfType<ContAnaManager>().Single());
            Assert.Equal(lnFrames, loDoc.Document.FrameList.Count);
        }

        [Fact]
        public void CloneAndApplyKeepAComputedLine()
        {
            var loDoc = new ProcessDoc();
            // The line angle computed on the original is the reference value for the clone.
            double ldAngle = loDoc.Run(new CalcLine(), 5, 40).ParameterList[E_ParameterType.LineAngle].Actual;
            loDoc.Doc.SelectFormData = loDoc.Manager;
            loDoc.Doc.AddUndoCommand(new MenuItemContAnaClone().GetCommand(loDoc.Doc));
            var loOther = AnaDoc.Measured(30);
            loDoc.Doc.AddFormData(loOther);
            Type loType = typeof(MenuItemApplyContAna).Assembly.GetType("Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna.MenuItemApplyContAnaManager");
            // The apply item is built from the original manager, not from the clone.
            loDoc.Doc.AddUndoCommand(((MenuItemCreateFormData)Activator.CreateInstance(loType, loDoc.Manager)).GetCommand(loDoc.Doc));

            // Excluding the original leaves two managers in list order: the clone first, then the
            // applied copy.
            var loCopies = loDoc.Doc.Document.FormDataList.OfType<ContAnaManager>().Where(o => o != loDoc.Manager).ToList();
            Assert.Equal(2, loCopies.Count);
            // The clone keeps the computed angle to 9 decimals. The applied copy runs on different
            // data, so it is only checked for holding one CalcLine.
            Assert.Equal(ldAngle, loCopies[0].ContAnaProcessResultList.OfType<CalcLine>().Single().ParameterList[E_ParameterType.LineAngle].Actual, 9);
            Assert.Single(loCopies[1].ContAnaProcessResultList.OfType<CalcLine>());
        }

        [Fact]
        public void CloneRefusesAnAnalysisHoldingAPolarTransferStep()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            // Adding a CalcTransferPolar step straight to the result list is enough for the clone
            // to be refused.
            loManager.ContAnaProcessResultList.Add(new CalcTransferPolar());
            loDoc.SelectFormData = loManager;
            int lnData = loDoc.Document.FormDataList.Count;

            // GetCommand throws before any command exists, and the data count taken above stays
            // the same.
            var loError = Assert.Throws<TimsErrorException>(() => new MenuItemContAnaClone().GetCommand(loDoc));
            Assert.Equal("E0125302", loError.ErrorId);
            Assert.Equal(lnData, loDoc.Document.FormDataList.Count);
        }
    }
}
