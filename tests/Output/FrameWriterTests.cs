/*
 * Checks the files that the host's "save frame" writes for three kinds of frame. Each test has a
 * menu command place its frame in the document, takes the single frame of that type from the frame
 * list, writes it to a new file and compares the lines read back. The first two tests get the
 * frame's writer list by reflection through the non-public FrameWriter method. The collation test
 * builds its writer itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FileWrite;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.FileWrite;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using ContAna.Tests.Frame;
using ContAna.Tests.FormProcess;
using Xunit;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// The host's "save frame" through the frame's own writers (txt with tabs, csv with commas).
    /// </summary>
    public class FrameWriterTests
    {
        /// <summary>The data-information frame of a new analysis writes its shown rows, comments and lot of the opened data included.</summary>
        [Theory]
        [InlineData(0, "txt", "\t")]
        [InlineData(1, "csv", ",")]
        public void MeasureInfoFrameWritesItsRows(int nWriter, string sExt, string sDelimiter)
        {
            var loDoc = new OutputDoc(11);
            // GetCommand is called only for its side effect of placing the FrameMeasureInfo frame;
            // the command it returns is not used.
            new MenuItemMeasureInfo().GetCommand(loDoc.Doc);
            Brasanor.Selrazo.Tims.Document.Elements.Frame loFrame = loDoc.Doc.Document.FrameList.OfType<FrameMeasureInfo>().Single();
            var loWriters = (List<IFrameWriter>)typeof(Brasanor.Selrazo.Tims.Document.Elements.Frame).GetMethod("FrameWriter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loFrame, null);
            // The cast expects the writer at either index, the csv one too, to be a
            // MeasureInfoTxtFileWrite; only the delimiter and extension differ between the two
            // rows of data.
            var loWriter = (MeasureInfoTxtFileWrite)loWriters[nWriter];
            // Asserting the extension first makes sure index nWriter is the writer this row means
            // before its output is judged by sDelimiter.
            Assert.Equal(sExt, loWriter.Filter.Extension);
            string lsFile = TestData.NewFile(sExt);

            loWriter.Write(lsFile, loFrame);

            string[] lsLines = File.ReadAllLines(lsFile);
            // The first line is the column heading row; the resource keys show as "Res_" names
            // because no resource text is loaded.
            Assert.Equal("Res_DataInfoDispColumnTitleItemName" + sDelimiter + "Res_DataInfoDispColumnTitleContents", lsLines[0]);
            // "Work" / "Gear-7" is the first comment slot of the opened data, the same value
            // DocumentTests reads back from the CRD file.
            Assert.Contains("Work" + sDelimiter + "Gear-7", lsLines);
            Assert.Contains("Res_LotNumber" + sDelimiter + "L42", lsLines);
            Assert.Contains("Res_MachineName" + sDelimiter + "Res_MachineName_Etc", lsLines);
        }

        /// <summary>A calc-result frame placed from the menu writes the analysis' results at once (the host brings a placed frame up to date).</summary>
        [Fact]
        public void CalcResultFramePlacedFromTheMenuWritesTheResults()
        {
            FrameFixture f = new FrameFixture();
            // The point is given in micrometres; the writer shows it in mm, so 3000.0 appears
            // below as 3.0000mm.
            f.AddPoint(3000.0, 2000.0);
            new MenuItemCreateFrameCalcResult().GetCommand(f.Doc);
            Brasanor.Selrazo.Tims.Document.Elements.Frame loFrame = f.Doc.Document.FrameList.OfType<FrameCalcResult>().Single();
            var loWriters = (List<IFrameWriter>)typeof(Brasanor.Selrazo.Tims.Document.Elements.Frame).GetMethod("FrameWriter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loFrame, null);
            string lsFile = TestData.NewFile("txt");

            ((Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.FileWrite.CalcResultTxtFileWrite)loWriters[0]).Write(lsFile, loFrame);

            string[] lsLines = File.ReadAllLines(lsFile);
            Assert.Equal("Res_Point (Res_Point) [Point_1]\t", lsLines[1]);
            // A value row is indented by two tabs, then the item name and its value with its unit.
            Assert.Contains("\t\tRes_X\t3.0000mm", lsLines);
        }

        /// <summary>A collation-result frame with the kind column hidden writes each body row's cells under their headings.</summary>
        [Fact]
        public void CollationResultFrameWithoutKindKeepsTheBodyUnderItsHeadings()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 2.0, 21);
            DeviationOutputTests.DeviationInfoOfAnOffsetProfile(loDoc);
            // The whole analysis is selected before the menu runs so that the collation-result
            // frame is placed for it.
            loDoc.Doc.SelectFormData = loDoc.Manager;
            new MenuItemCreateFrameCollationResult().GetCommand(loDoc.Doc);
            var loFrame = loDoc.Doc.Document.FrameList.OfType<FrameCollationResult>().Single();
            // Hiding the kind column must shift the headings and the body cells together, which
            // the two asserts below compare.
            loFrame.CondDrawCollationResult.ColumnCollationResult.IsCalcKind = false;
            string lsFile = TestData.NewFile("txt");

            new CollationResultTxtFileWrite("\t", "", "txt").Write(lsFile, loFrame);

            string[] lsLines = File.ReadAllLines(lsFile);
            Assert.Equal(new[] { "Res_JudgeItemValue", "Res_Symbol", "Res_MeasureValue", "Res_Deviation", "Res_OverAmount" }, lsLines[0].Split('\t'));
            Assert.Equal(new[] { "", "Res_P-P", "0.0000mm", "", "" }, lsLines[2].Split('\t'));
        }
    }
}
