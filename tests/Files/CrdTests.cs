using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// J08 open a .cud file, J17 save a node as .cud: CrdWriter then the CRD reader the system hands the host.
    /// </summary>
    public class CrdTests
    {
        /// <summary>An import node holding n points along a slope.</summary>
        internal static ImportData MakeData(int n)
        {
            ImportData loData = new ImportData();
            PointArray2dMaker loMaker = new PointArray2dMaker();
            for (int i = 0; i < n; i++) loMaker.Add(i * 10.0, i * i * 0.5);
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
            CrdReader loReader = TestData.System.FormDataReader().OfType<CrdReader>().Single();

            FormDataContAna loRead = (FormDataContAna)loReader.Read(lsFile);

            Assert.Equal(7, loRead.MeasureData.Point2d.Length());
            Assert.Equal(60.0, loRead.MeasureData.Point2d[6].X, 6);
            Assert.Equal(18.0, loRead.MeasureData.Point2d[6].Z, 6);
        }

        [Theory]
        [InlineData(4, "E0121082")]
        [InlineData(5, null)]
        public void PointCountBelowFiveIsRefused(int n, string sCode)
        {
            string lsFile = WriteCrd(n);
            if (sCode == null)
            {
                Assert.NotNull(new CrdReader().Read(lsFile));
                return;
            }
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => new CrdReader().Read(lsFile));
            Assert.Equal(sCode, loEx.ErrorId);
        }
    }
}
