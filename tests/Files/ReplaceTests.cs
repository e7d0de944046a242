/*
 * Each node type gives its own list of replace readers, and ReplaceFormData loads a file's data
 * into the given node. The tests check which readers each type lists, that a measured node keeps
 * its points when a file is refused, and that imports from CDT and NOM files bring in comments as
 * well as points. The last test checks that an analysis gets the bounds of data that were
 * replaced.
 */
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Replace the data of an existing node from a file, through the node's own replace-reader list.
    /// </summary>
    public class ReplaceTests
    {
        [Fact]
        public void MeasuredNodeTakesThePointsOfACudAndKeepsThemWhenAFileIsRefused()
        {
            MeasureDataContAna loNode = new MeasureDataContAna();
            // A measured node offers exactly one replace reader, and it handles .cud files.
            AbstractDataReplacement loReplace = (AbstractDataReplacement)loNode.FormDataReplaceReader().Single();
            Assert.IsType<CrdReplacement>(loReplace);

            // ReplaceFormData returns the same node it was given, filled in place.
            Assert.Same(loNode, loReplace.ReplaceFormData(CrdTests.WriteCrd(9), loNode));
            Assert.Equal(9, loNode.MeasureData.Point2d.Length());

            string lsSmall = CrdTests.WriteCrd(4);
            Assert.Equal("E0121082", Assert.Throws<TimsErrorException>(() => loReplace.ReplaceFormData(lsSmall, loNode)).ErrorId);
            // The refused 4-point file leaves the 9 points loaded before.
            Assert.Equal(9, loNode.MeasureData.Point2d.Length());
        }

        [Fact]
        public void ImportNodeTakesTheDataOfACdt()
        {
            ImportData loNode = CrdTests.MakeData(20);
            var loReaders = loNode.FormDataReplaceReader();
            // An import node offers seven replace readers, with the .cud reader first.
            Assert.Equal(7, loReaders.Count);
            Assert.IsType<CrdReplacement>(loReaders[0]);

            ((AbstractDataReplacement)loReaders.OfType<CdtReplacement>().Single()).ReplaceFormData(CdtTests.WriteCdt(), loNode);

            // The 12 points of the default CDT file take the place of the node's 20.
            Assert.Equal(12, loNode.MeasureData.Point2d.Length());
            Assert.Equal("LOT-1", loNode.MeasureComments.LotNumber);
        }

        [Fact]
        public void NominalNodeIsReplacedOnlyFromNomWithoutTheReplaceOption()
        {
            NominalData loNode = new NominalData();
            AbstractDataReplacement loReplace = (AbstractDataReplacement)loNode.FormDataReplaceReader().Single();
            Assert.IsType<NomReplacement>(loReplace);
            string lsFile = TestData.NewFile("nom");
            File.WriteAllText(lsFile, NomTests.MakeNom(0, NomTests.Points(4), NomTests.Points(6, 4)));

            // The file holds 4 + 6 = 10 points in two segments.
            loReplace.ReplaceFormData(lsFile, loNode);

            Assert.Equal(2, loNode.Segments.Count);
            Assert.Equal(10, loNode.PointData.Length());
            Assert.Equal("L7", loNode.MeasureComments.LotNumber);
        }

        [Fact]
        public void ReplacedDataGivesItsAnalysisItsOwnRange()
        {
            var loDoc = AnaDoc.NewDocument();
            IFormData loNode = loDoc.SelectFormData;
            ContAnaManager loManager = AnaDoc.CreateAnalysis(loDoc);

            ((AbstractDataReplacement)((IFormDataReplace)loNode).FormDataReplaceReader()[0]).ReplaceFormData(CrdTests.WriteCrd(9), loNode);
            // The bounds are read only after UpdateCalc(true) on the replaced node.
            loNode.UpdateCalc(true);

            var loBounds = loManager.FormDataManager.RectAllDataBounds.DataBounds();
            // The 9 points run from X 0 to 80 and from Z 0 up to 8² × 0.5 = 32, giving a width of
            // 80 and a height of 32.
            Assert.Equal(new[] { 0.0, 0.0, 80.0, 32.0 }, new[] { loBounds.X, loBounds.Y, loBounds.Width, loBounds.Height });
        }
    }
}
