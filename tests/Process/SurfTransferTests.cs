/*
 * Registers a stub surface-analysis system, runs the normal-section calculation on the straight z
 * = 0 range of the default geometry, and checks that the document gains a new data node of the
 * stub's type linked back to the calculation and its manager. The stub answers its interface
 * members with empty, null or fixed values; NewFormDataTranslate is the only member that creates
 * anything, and what it creates is another stub.
 */
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.SystemController;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// A normal section handed to the surface analysis system ends in a new data node of that system.
    /// </summary>
    public class SurfTransferTests
    {
        /// <summary>The surface system and its data node, as the host registers them.</summary>
        private sealed class SurfNode : AbstractFormData, IFormDataTranslate, IAnalysisSystem
        {
            public bool TransferData { get; set; }
            public bool IsHoldCommand { get { return false; } }
            public bool IsShowTranslateConditionDialog { get { return false; } }
            public IConnectContAnaData ResultContAnaData { get; set; }
            public List<IUndoCommand> GetCommandList(DocumentControl oDocumentControl) { return null; }
            public IUndoCommand ShowTranslateCondition() { return null; }
            public void SetTotalProfileData(bool t1, bool t2, E_TravelLengthTypeAna e, bool t3, IRPoint2d o1, IRPoint2d o2, IRPoint2d o3, IRPoint2d o4, double d1, bool t4, double d2) { }
            public List<IFormDataReader> FormDataReader() { return new List<IFormDataReader>(); }
            public void SetGeneralInfo() { }
            /// <summary>
            /// A fresh stub is returned, so a node the transfer creates through this member can be
            /// recognised by its type.
            /// </summary>
            public IFormDataTranslate NewFormDataTranslate() { return new SurfNode(); }
            public IFormDataTranslate NewFormDataTranslateDual() { return null; }
            public IFormDataTranslate NewFormDataTranslateDualLine() { return null; }
            public IFormDataTranslate NewFormDataTranslateDualCircle() { return null; }
            public IConnectCutSurface3dfData NewConnectCutSurface3dfData() { return null; }
        }

        [Fact]
        public void NormalSectionBecomesASurfaceDataNodeOfTheAnalysis()
        {
            ProcessDoc loDoc = new ProcessDoc();
            // The stub is registered under the Surf system type before the run so the transfer can
            // find it.
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new SurfNode());
            CalcNormalSurfData loStep = loDoc.Run(new CalcNormalSurfData(), 150, 199);

            var loNode = Assert.IsType<SurfNode>(loDoc.Doc.Document.FormDataList.Last());
            Assert.Same(loStep, loNode.ResultContAnaData);
            Assert.Same(loDoc.Manager, loNode.ParentFormData);
            // Points 150..199 are 50 samples, so the transferred result is expected to keep all
            // 50.
            Assert.Equal(50, loStep.Result.Length());
        }
    }
}
