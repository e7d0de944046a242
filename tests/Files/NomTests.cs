/*
 * NOM texts are built from the HEAD template and one SEG block per point block, written to a file
 * and read with the system's nominal import reader. The tests check the conversion of file units
 * to micrometres, segment start and end indexes, collation limits and header fields. They also
 * check the error code for each broken text rule, and a write in mm or inch that reads back as the
 * same data. Only the last test checks which readers the system offers without the contour option.
 * UnitManager.LengthUnit is global, so the write test puts it back in finally.
 */
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Read a .nom file, save nominal data as .nom; the NOM text rules.
    /// </summary>
    public class NomTests
    {
        /// <summary>
        /// The {0} in UNIT= is filled with the unit flag: 0 reads as mm, 1 as inch, and 2 is
        /// refused.
        /// </summary>
        private const string HEAD = "NOM\n*HEAD\nDATE=2024/01/02\nTIME=10:20:30\nUNIT={0}\nTITLE1=T1\nTITLE2=T2\nTITLE3=T3\nTITLE4=T4\nTITLE5=T5\n"
            + "WORK=W\nMODEL=M\nCOMMENT1=C1\nCOMMENT2=C2\nPERSON=P\nLOT=L7\n";
        /// <summary>
        /// Every segment gets the same conditions. ULMT 0.01 and LLMT -0.02 come back as limits of
        /// 10 and -20 µm, DIRC=3 as the normal direction, and BAND 0.5 as the effect range.
        /// </summary>
        private const string SEG = "*SEGMENT\nCONT=1\nDIRC=3\nULMT=0.01\nLLMT=-0.02\nBAND=0.5\n*DATA\n";

        /// <summary>A NOM file text: unit flag, then one segment per point block.</summary>
        internal static string MakeNom(int nUnit, params string[] tBlocks)
        {
            // SEG is placed before each block, so the number of blocks is the number of segments.
            return string.Format(HEAD, nUnit) + string.Concat(tBlocks.Select(s => SEG + s));
        }

        /// <summary>n point lines "0 x z 0 1" (x = i, z = i * i / 10 in file units), tab-separated every other line.</summary>
        internal static string Points(int n, int nFrom = 0)
        {
            // The first column is 0 and spaces and tabs alternate, so both separators are read;
            // the direction 0 2 comes back as Z 1.0. i × i / 10.0 is a double division, so i = 8
            // gives 6.4.
            return string.Concat(Enumerable.Range(nFrom, n).Select(i => "0" + (i % 2 == 0 ? " " : "\t") + i + " " + (i * i / 10.0) + " 0 2\n"));
        }

        private static NominalData Read(string sText)
        {
            string lsFile = TestData.NewFile("nom");
            File.WriteAllText(lsFile, sText);
            return (NominalData)TestData.System.MakeFormDataImportNomReader().Read(lsFile);
        }

        [Fact]
        public void NomFileReadsHeaderSegmentsAndPointsInMicrometres()
        {
            // The blank line and the closing line with first column 9 add no point: 4 + 5 = 9
            // points, with the second segment spanning indexes 4 to 8.
            NominalData loData = Read(MakeNom(0, Points(4), "\n" + Points(5, 4) + "9 99 99 0 1\n"));

            Assert.Equal(2, loData.Segments.Count);
            Assert.Equal(9, loData.PointData.Length());
            Assert.Equal(4, loData.Segments[1].StartIndex);
            Assert.Equal(8, loData.Segments[1].EndIndex);
            // Point 8 is x = 8 mm and z = 6.4 mm, giving 8000 and 6400 µm.
            Assert.Equal(8000.0, loData.PointData[8].X, 6);
            Assert.Equal(6400.0, loData.PointData[8].Z, 6);
            Assert.Equal(1.0, loData.PointData[8].EvalDirection.Z, 6);
            Assert.Equal(10.0, loData.Segments[0].CollationCond.CollationDirCond.Upper, 6);
            Assert.Equal(-20.0, loData.Segments[0].CollationCond.CollationDirCond.Lower, 6);
            Assert.True(loData.Segments[0].IsContinuous);
            Assert.Equal(CollationDirCond.E_CollationDirType.NormalDir, loData.Segments[0].CollationCond.CollationDirCond.Type);
            Assert.Equal("2024/01/02", loData.Date);
            Assert.Equal("W", loData.MeasureComments.List[0].CommentValue);
            Assert.Equal("L7", loData.MeasureComments.LotNumber);
        }

        [Fact]
        public void InchUnitScalesBy25400()
        {
            NominalData loData = Read(MakeNom(1, Points(6)));
            // Point 5 has x = 5 inches, 5 × 25400 µm; BAND 0.5 becomes 0.5 × 25400.
            Assert.Equal(5 * 25400.0, loData.PointData[5].X, 4);
            Assert.Equal(0.5 * 25400.0, loData.Segments[0].CollationCond.CollationDirCond.EffectRange, 4);
        }

        [Theory]
        [InlineData("NOX\n*HEAD\n", "E0121200")]
        [InlineData("", "E0121200")]
        [InlineData("3pts", "E0121203")]
        [InlineData("unit2", "E0121202")]
        [InlineData("nolot", "E0121200")]
        [InlineData("limits", "E0121202")]
        [InlineData("dirc0", "E0121202")]
        [InlineData("zerodir", "E0121201")]
        [InlineData("300001", "E0118504")]
        public void BadNomTextIsRefused(string sCase, string sCode)
        {
            string lsText;
            switch (sCase)
            {
                // A segment with 3 points is refused, while the 4-point segments used elsewhere
                // are read.
                case "3pts": lsText = MakeNom(0, Points(6), Points(3, 6)); break;
                case "unit2": lsText = MakeNom(2, Points(6)); break;
                // Without the LOT line the header is refused with the same code as a wrong
                // signature.
                case "nolot": lsText = MakeNom(0, Points(6)).Replace("LOT=L7\n", ""); break;
                case "dirc0": lsText = MakeNom(0, Points(6)).Replace("DIRC=3", "DIRC=0"); break;
                // A lower limit equal to the upper limit is refused.
                case "limits": lsText = MakeNom(0, Points(6)).Replace("LLMT=-0.02", "LLMT=0.01"); break;
                // A point whose direction is 0 0 is refused.
                case "zerodir": lsText = MakeNom(0, Points(6) + "0 1 1 0 0\n"); break;
                // Two segments give 150000 + 150001 = 300001 points in all.
                case "300001": lsText = MakeNom(0, Points(150000), Points(150001)); break;
                // The wrong signature and empty-text cases are read as they stand.
                default: lsText = sCase; break;
            }
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => Read(lsText));
            Assert.Equal(sCode, loEx.ErrorId);
        }

        [Theory]
        [InlineData(E_LengthUnitType.mm, "UNIT=0", "0 8.0000000 6.4000000 0.0000000 1.0000000")]
        [InlineData(E_LengthUnitType.Inch, "UNIT=1", "0 0.3149606 0.2519685 0.0000000 1.0000000")]
        public void SavedNomReadsBackTheSameData(E_LengthUnitType eUnit, string sUnitLine, string sPointLine)
        {
            // The inch case writes 8 / 25.4 = 0.3149606 and 6.4 / 25.4 = 0.2519685 with seven
            // decimals.
            NominalData loData = Read(MakeNom(0, Points(4), Points(5, 4)));
            NomWriter loWriter = loData.FormDataWriter().OfType<NomWriter>().Single();
            string lsFile = TestData.NewFile("nom");
            E_LengthUnitType leUnit = UnitManager.LengthUnit;
            // The writer takes its unit from the global setting, so the setting is put back in
            // finally and later tests keep the earlier unit.
            UnitManager.LengthUnit = eUnit;
            try
            {
                loWriter.Write(lsFile, loData);
            }
            finally
            {
                UnitManager.LengthUnit = leUnit;
            }

            Assert.Contains(sUnitLine, File.ReadAllLines(lsFile));
            Assert.Contains(sPointLine, File.ReadAllLines(lsFile));
            // The file's own UNIT line decides the scaling on reading, so both units give the same
            // micrometre values back.
            NominalData loBack = Read(File.ReadAllText(lsFile));
            Assert.Equal(2, loBack.Segments.Count);
            Assert.Equal(loData.PointData.Length(), loBack.PointData.Length());
            Assert.Equal(loData.PointData[7].Z, loBack.PointData[7].Z, 3);
            Assert.Equal(-20.0, loBack.Segments[1].CollationCond.CollationDirCond.Lower, 3);
            Assert.Equal("L7", loBack.MeasureComments.LotNumber);
        }

        [Fact]
        public void WithoutTheContourOptionTheHostGetsOnlyTheCrdReaderAndNoNominalImports()
        {
            // Without the contour option the system's reader list holds one reader, and it is a
            // CrdReader.
            Assert.IsType<CrdReader>(TestData.System.FormDataReader().Single());
            Assert.Null(TestData.System.FormDataImportNomReader());
        }
    }
}
