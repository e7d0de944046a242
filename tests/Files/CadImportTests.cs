/*
 * The tests write small DXF files holding only LINE entities and read them into nominal data. They
 * save the conversion conditions as the default before the read, as the dialog's OK does. Lengths
 * are given in mm and checked in µm. One test checks that a conversion-condition clone is edited
 * independently.
 */
using System;
using System.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// Nominal data from a DXF drawing: what runs after the conversion-condition dialog's OK (MakeData).
    /// </summary>
    public class CadImportTests
    {
        /// <summary>
        /// The file has only an ENTITIES section: group codes and values on alternate lines, ended
        /// by ENDSEC and EOF.
        /// </summary>
        private static string Dxf(string sEntities)
        {
            string lsFile = TestData.NewFile("dxf");
            File.WriteAllText(lsFile, "0\nSECTION\n2\nENTITIES\n" + sEntities + "0\nENDSEC\n0\nEOF\n");
            return lsFile;
        }

        private static string Line(double dX1, double dY1, double dX2, double dY2)
        {
            // Code 8 puts the line on layer 0. Codes 10/20 are the start X/Y and 11/21 the end
            // X/Y. Invariant formatting keeps the decimal point whatever the culture.
            return FormattableString.Invariant($"0\nLINE\n8\n0\n10\n{dX1}\n20\n{dY1}\n11\n{dX2}\n21\n{dY2}\n");
        }

        /// <summary>Lines are cut every 1 mm: the conversion conditions the dialog's OK saves as the default.</summary>
        private static NominalData Read(string sFile)
        {
            CadConversionCond loCond = CadConversionCond.NewDefault();
            foreach (ReadLineCond loLine in new[] { loCond.LineCond1, loCond.LineCond2, loCond.LineCond3 })
            {
                // For each of the three line conditions, a fixed nominal length of 1000 µm puts a
                // point every 1 mm along a line.
                loLine.Type = ReadLineCond.E_ReadLineType.LengthFixed;
                loLine.NominalLengthFixed = 1000.0;
            }
            loCond.SaveDefault();
            NominalData loData = new NominalData();
            // MakeData gets only the file and the target, so the conditions saved above are the
            // ones the read uses.
            new CadDxfNominalDataFileRead().Replacement.MakeData(sFile, loData);
            return loData;
        }

        [Fact]
        public void DxfLinesBecomeNominalPointsInMicrometres()
        {
            TextImportTests.SetDefault(ProjectionMethodCond.E_ProjectionType.XY, LengthUnitCond.E_LengthUnitType.MM);
            NominalData loData = Read(Dxf(Line(0, 0, 10, 0) + Line(10, 0, 10, 5)));

            // Traced: the 10 mm line gives 11 points, 0 to 10000 µm. The 5 mm line adds 5 more,
            // since the shared corner at (10, 0) is counted once, giving 16. Point 3 lies at X =
            // 3000. With the XY projection, the drawing's Y becomes Z, so the last point is
            // (10000, 5000).
            int n = loData.PointData.Length();
            Assert.Equal(16, n);
            Assert.Equal(3000.0, loData.PointData[3].X, 6);
            Assert.Equal(0.0, loData.PointData[0].X, 6);
            Assert.Equal(10000.0, loData.PointData[n - 1].X, 6);
            Assert.Equal(5000.0, loData.PointData[n - 1].Z, 6);
        }

        [Fact]
        public void DxfGivingFewerThanFivePointsIsRefused()
        {
            TextImportTests.SetDefault(ProjectionMethodCond.E_ProjectionType.XY, LengthUnitCond.E_LengthUnitType.MM);
            // A 3 mm line gives 4 points, at 0, 1, 2 and 3 mm. That is below five, so the read
            // throws this error id.
            Assert.Equal("E0118505", Assert.Throws<TimsErrorException>(() => Read(Dxf(Line(0, 0, 3, 0)))).ErrorId);
        }

        /// <summary>The dialog's working copy (a clone) is edited apart from the conditions it came from and from the default.</summary>
        [Fact]
        public void AnEditedCloneLeavesItsSourceAndTheDefault()
        {
            CadConversionCond loCond = CadConversionCond.NewDefault();
            int lnPoints = loCond.LineCond1.NominalPointFixed;
            // Only the clone's fixed point count changes; the source and a freshly made default
            // keep the old value.
            loCond.Clone().LineCond1.NominalPointFixed = lnPoints + 1;
            Assert.Equal(lnPoints, loCond.LineCond1.NominalPointFixed);
            Assert.Equal(lnPoints, CadConversionCond.NewDefault().LineCond1.NominalPointFixed);
        }
    }
}
