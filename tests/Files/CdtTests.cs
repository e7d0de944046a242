/*
 * WriteCdt builds CDT binaries byte by byte at fixed offsets, and the tests read them with
 * CdtReader. They check point scaling, comments, discontinuities, the layouts of versions 100 and
 * 201, and the error codes for bad headers and stylus data. Its parameters let each refusal case
 * change one header or stylus field while every other field stays the same. Files are written to
 * paths from TestData.NewFile.
 */
using System.IO;
using System.Linq;
using System.Text;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Import of a legacy CDT binary, built here after CdtFileRead's layout.
    /// </summary>
    public class CdtTests
    {
        /// <summary>
        /// A CDT file (V201: 30 comment titles and texts after the info block, discontinuities at 3694, points at 4394): signature, version, comments at 23, stylus block at 756 (detector type, LH 0 so no arc
        /// correction), conditions at 920, info at 984 (count, X scale 0.001 mm, Z scale 0.0005 mm, origin 1 mm, 2 mm;
        /// from V200 on, discontinuity indexes), points as Int32 pairs at 1784 (V100: 1140).
        /// </summary>
        internal static string WriteCdt(string sSignature = "CDT", short nVersion = 200, int nPoints = 12, short nDetector = 99, double dLv2 = 0)
        {
            // The point offset depends on the version: 100 gives 1140, 201 gives 4394, and every
            // other version, the rejected 300 included, gives 1784.
            int lnData = nVersion == 100 ? 1140 : nVersion == 201 ? 4394 : 1784;
            // The stream wraps a zero-filled array of fixed size, with 8 bytes per point for two
            // Int32 values, so fields that are not written read back as zero. With 12 points at
            // 1784 the file is 1880 bytes long.
            MemoryStream loStream = new MemoryStream(new byte[lnData + nPoints * 8]);
            BinaryWriter loWriter = new BinaryWriter(loStream);
            loWriter.Write(Encoding.ASCII.GetBytes(sSignature));
            loWriter.Write(nVersion);
            // The signature takes 3 bytes and the version 2, so this 18-byte timestamp fills
            // offsets 5 to 22 and ends where the comments begin.
            loWriter.Write(Encoding.ASCII.GetBytes("2020/05/0612:34:56"));
            loStream.Position = 23;
            loWriter.Write(Encoding.ASCII.GetBytes("WORK"));
            // Comment slots are 40 bytes wide. Slot 5 comes back as the first comment's value and
            // slot 10 as the lot number; the trailing space of "Shaft 7 " is not in the value read
            // back.
            loStream.Position = 23 + 5 * 40;
            loWriter.Write(Encoding.ASCII.GetBytes("Shaft 7 "));
            loStream.Position = 23 + 10 * 40;
            loWriter.Write(Encoding.ASCII.GetBytes("LOT-1"));
            loStream.Position = 756;
            loWriter.Write(nDetector);
            loWriter.Write((short)1);
            // 756 + 4 + 16 × 8 = 888 skips the two shorts and sixteen doubles to the LH value,
            // where 0 means no arc correction.
            loStream.Position = 756 + 4 + 16 * 8;
            loWriter.Write(dLv2);
            loStream.Position = 920;
            // This 5.0 comes back as a measuring length of 5000.0.
            loWriter.Write(5.0);
            loStream.Position = 984;
            loWriter.Write(nPoints);
            loWriter.Write(0.001);
            loWriter.Write(0.0005);
            loWriter.Write(1.0);
            loWriter.Write(2.0);
            // 984 + 4 + 12 × 8 = 1084 is the end of the info block. Version 100 also gets the
            // count written here, but it is read back as no discontinuities.
            loStream.Position = 984 + 4 + 12 * 8;
            if (nVersion == 201)
            {
                // For version 201, 29 titles of 40 bytes are skipped, so TITLE30 lands at 1084 +
                // 1160 = 2244, and the discontinuity count moves to 3694.
                loStream.Position += 29 * 40;
                loWriter.Write(Encoding.ASCII.GetBytes("TITLE30"));
                loStream.Position = 3694;
            }
            // The value 7 is written only when there are at least 12 points, and it is read back
            // as the discontinuity list { 6 }.
            loWriter.Write(nPoints >= 12 ? 7 : 0);
            loStream.Position = lnData;
            for (int i = 0; i < nPoints; i++)
            {
                // Raw point i is (100 i, -40 i) in scale units.
                loWriter.Write(i * 100);
                loWriter.Write(-i * 40);
            }
            string lsFile = TestData.NewFile("cdt");
            File.WriteAllBytes(lsFile, loStream.ToArray());
            return lsFile;
        }

        [Fact]
        public void CdtImportGivesScaledPointsCommentsAndDiscontinuities()
        {
            CdtReader loReader = TestData.System.FormDataImportReader().OfType<CdtReader>().Single();
            FormDataContAna loData = (FormDataContAna)loReader.Read(WriteCdt());

            Assert.Equal(12, loData.MeasureData.Point2d.Length());
            // Point 3 has raw X 300 × 0.001 mm = 300 µm, minus the 1 mm origin (1000 µm), giving
            // -700. Raw Z -120 × 0.0005 mm = -60 µm, minus 2000, giving -2060.
            Assert.Equal(3 * 100 * 1.0 - 1000.0, loData.MeasureData.Point2d[3].X, 6);
            Assert.Equal(-3 * 40 * 0.5 - 2000.0, loData.MeasureData.Point2d[3].Z, 6);
            Assert.Equal(5000.0, loData.MeasureData.MeasDataInfo.MeasLength, 6);
            Assert.Equal("WORK", loData.MeasureComments.List[0].Title);
            Assert.Equal("Shaft 7", loData.MeasureComments.List[0].CommentValue);
            Assert.Equal("LOT-1", loData.MeasureComments.LotNumber);
            Assert.Equal(new[] { 6 }, loData.DiscontinuityPointData.DiscontinuityList.ToArray());
        }

        [Theory]
        [InlineData(100, 0, "WORK")]
        [InlineData(201, 1, "")]
        public void VersionsReadTheirOwnLayout(short nVersion, int nDiscontinuities, string sTitle1)
        {
            // The reader is made directly here, not taken from the system's import list.
            FormDataContAna loData = (FormDataContAna)new CdtReader().Read(WriteCdt(nVersion: nVersion));
            Assert.Equal(11 * 100 - 1000.0, loData.MeasureData.Point2d[11].X, 6);
            Assert.Equal(nDiscontinuities, loData.DiscontinuityPointData.DiscontinuityList.Count);
            // Version 100 reads the first title from offset 23. For 201 the first title is empty
            // and the thirtieth is TITLE30, so 201 takes its titles from the block after the info.
            Assert.Equal(sTitle1, loData.MeasureComments.List[0].Title);
            Assert.Equal(nVersion == 201 ? "TITLE30" : "", loData.MeasureComments.List[29].Title);
        }

        [Theory]
        [InlineData("CDX", 200, 12, 99, 0.0, "E0121061")]
        [InlineData("cdt", 200, 12, 99, 0.0, "E0121061")]
        [InlineData("CDT", 300, 12, 99, 0.0, "E0121062")]
        [InlineData("CDT", 200, 4, 99, 0.0, "E0121082")]
        [InlineData("CDT", 200, 12, 4, 9.0, "E0121063")]
        public void BadCdtIsRefused(string sSignature, short nVersion, int nPoints, short nDetector, double dLv2, string sCode)
        {
            string lsFile = WriteCdt(sSignature, nVersion, nPoints, nDetector, dLv2);
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => new CdtReader().Read(lsFile));
            Assert.Equal(sCode, loEx.ErrorId);
        }
    }
}
