/*
 * MakeData fills import data with points, CrdWriter saves them as .cud, and the tests read the
 * files back with the system's CrdReader or a new one. They check point values, the full contents
 * of saved measured data, the accepted range of point counts and the error codes for missing or
 * non-zip files. MeasureDataContAna's Save and Replace pair checks that comments, conditions and
 * discontinuities come back as well as points.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Open a .cud file, save a node as .cud: CrdWriter then the CRD reader the system hands the host.
    /// </summary>
    public class CrdTests
    {
        /// <summary>An import node holding n points along a slope.</summary>
        internal static ImportData MakeData(int n)
        {
            ImportData loData = new ImportData();
            PointArray2dMaker loMaker = new PointArray2dMaker();
            // X = 10 i and Z = (i mod 100)² × 0.5, so i = 6 gives (60, 18) and i = 10 gives Z =
            // 50; the modulo keeps Z at or below 99² × 0.5 = 4900.5 even for 450000 points.
            for (int i = 0; i < n; i++) loMaker.Add(i * 10.0, (i % 100) * (i % 100) * 0.5);
            loData.MeasureData.Point2d = loMaker.PointsArray();
            return loData;
        }

        internal static string WriteCrd(int n)
        {
            string lsFile = TestData.NewFile("cud");
            new CrdWriter().Write(lsFile, MakeData(n));
            return lsFile;
        }

        [Fact]
        public void SavedCudOpensWithTheSystemsCrdReader()
        {
            string lsFile = WriteCrd(7);
            // Single requires the system's reader list to hold exactly one CrdReader.
            CrdReader loReader = TestData.System.FormDataReader().OfType<CrdReader>().Single();

            FormDataContAna loRead = (FormDataContAna)loReader.Read(lsFile);

            Assert.Equal(7, loRead.MeasureData.Point2d.Length());
            Assert.Equal(60.0, loRead.MeasureData.Point2d[6].X, 6);
            Assert.Equal(18.0, loRead.MeasureData.Point2d[6].Z, 6);
        }

        [Fact]
        public void MeasuredDataSavedAndReplacedKeepsPointsCommentsConditionsAndDiscontinuities()
        {
            MeasureDataContAna loData = new MeasureDataContAna();
            loData.MeasureData = MakeData(12).MeasureData;
            loData.MeasureComments.LotNumber = "LOT-9";
            loData.MeasureData.MeasDataInfo.MeasLength = 4500.0;
            // Point index 6 of the 12 points is marked as a discontinuity.
            loData.DiscontinuityPointData.AddDicontinuityPointList(new List<int> { 6 }, 12);
            string lsFile = TestData.NewFile("cud");
            loData.Save(lsFile);

            MeasureDataContAna loBack = new MeasureDataContAna();
            loBack.Replace(lsFile);

            Assert.Equal(12, loBack.MeasureData.Point2d.Length());
            // Point 10 has Z = 10² × 0.5 = 50.
            Assert.Equal(50.0, loBack.MeasureData.Point2d[10].Z, 6);
            Assert.Equal("LOT-9", loBack.MeasureComments.LotNumber);
            Assert.Equal(4500.0, loBack.MeasureData.MeasDataInfo.MeasLength, 6);
            Assert.Equal(new[] { 6 }, loBack.DiscontinuityPointData.DiscontinuityList.ToArray());
        }

        [Theory]
        [InlineData(4, "E0121082")]
        [InlineData(5, null)]
        [InlineData(450000, null)]
        [InlineData(450001, "E0121081")]
        [InlineData(-1, "E0121083")]
        public void PointCountFiveTo450000AndPointsInRangeAreAccepted(int n, string sCode)
        {
            string lsFile;
            // A negative n selects the out-of-range case: six points keep the count valid, and the
            // sixth X of 2.0e7 alone triggers E0121083.
            if (n < 0)
            {
                ImportData loFar = MakeData(6);
                loFar.MeasureData.Point2d.Point(5).X = 2.0e7;
                lsFile = TestData.NewFile("cud");
                new CrdWriter().Write(lsFile, loFar);
            }
            else
            {
                // The bounds are inclusive: 5 and 450000 points are read, while 4 and 450001 are
                // refused.
                lsFile = WriteCrd(n);
            }
            if (sCode == null)
            {
                Assert.NotNull(new CrdReader().Read(lsFile));
                return;
            }
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => new CrdReader().Read(lsFile));
            Assert.Equal(sCode, loEx.ErrorId);
        }
    
        [Theory]
        [InlineData(false, "E0000037")]
        [InlineData(true, "E0230004")]
        public void MissingOrBrokenCudIsRefused(bool tExists, string sCode)
        {
            string lsFile = TestData.NewFile("cud");
            // A file that exists but is not a zip gives E0230004; without this write the read
            // gives E0000037.
            if (tExists) File.WriteAllText(lsFile, "not a zip");
            Assert.Equal(sCode, Assert.Throws<TimsErrorException>(() => new CrdReader().Read(lsFile)).ErrorId);
        }
    }
}
