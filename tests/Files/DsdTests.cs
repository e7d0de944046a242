/*
 * Import data is saved into a zip document stream under Child1\contana, and DsdContReader reads it
 * back by that child folder. The data it returns carries the given reader name. The tests then
 * copy that data into the child node made by the system's child replace reader. Each
 * DocZipStreamController sits in a using block, so the archive is disposed before it is read or
 * the test goes on.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Contour data inside a DSD double-layout stream, through the child replace reader the system hands the host.
    /// </summary>
    public class DsdTests
    {
        internal static string WriteDsd(int n)
        {
            string lsFile = TestData.NewFile("dsd");
            using (DocZipStreamController loZip = new DocZipStreamController(FileVersionManager.ContAnaData))
            {
                loZip.Create(lsFile);
                // The entry path begins with the same Child1 folder that Read passes to the
                // reader.
                CrdTests.MakeData(n).DocSave(loZip, "Child1\\contana");
            }
            return lsFile;
        }

        private static FormDataContAna Read(string sFile)
        {
            using (DocZipStreamController loZip = new DocZipStreamController(FileVersionManager.ContAnaData))
            {
                loZip.Open(sFile);
                // The name passed here becomes the ReaderName of the data returned.
                return (FormDataContAna)DsdContReader.ReadCreateFormData(loZip, "measured.dsd", "Child1");
            }
        }

        [Fact]
        public void ContourDataInADsdReplacesTheChildNode()
        {
            FormDataContAna loRead = Read(WriteDsd(8));
            Assert.Equal("measured.dsd", loRead.ReaderName);

            DsdContReader loReader = (DsdContReader)TestData.System.ChildReplaceReader();
            FormDataContAna loChild = (FormDataContAna)loReader.CreateReplaceFormData();
            // ExecuteReplace copies the read points into the new child node; point 7 has X = 7 ×
            // 10 = 70.
            DsdContReader.ExecuteReplace(loChild, loRead);

            Assert.Equal(8, loChild.MeasureData.Point2d.Length());
            Assert.Equal(70.0, loChild.MeasureData.Point2d[7].X, 6);
        }

        [Fact]
        public void DsdContourDataBelowFivePointsIsRefused()
        {
            string lsFile = WriteDsd(4);
            // The same five-point minimum as for .cud files holds inside a DSD stream, with the
            // same error code.
            Assert.Equal("E0121082", Assert.Throws<TimsErrorException>(() => Read(lsFile)).ErrorId);
        }
    }
}
