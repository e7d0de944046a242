/*
 * Checks the text readers by running what follows the projection/unit dialog's OK. SetDefault
 * saves a projection plane and a length unit, WriteText puts the text in a new file, and a
 * reader's Replacement.MakeData fills an ImportData or NominalData from that file. Every test
 * calls SetDefault before it reads, so a default saved by an earlier test does not carry over.
 * Lengths come back in micrometres: millimetres are multiplied by 1000 and inches by 25400.
 * Refused input is checked through the ErrorId of the TimsErrorException thrown.
 */
using System;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Files
{
    /// <summary>
    /// NC/Calypso XYZ import, delimited text import, nominal import from the same texts: what runs after
    /// the projection/unit dialog's OK (the saved default projection and unit, then the replacement's MakeData).
    /// </summary>
    public class TextImportTests
    {
        /// <summary>Makes the projection and unit the saved default, as the dialog's OK does, for readers made after it.</summary>
        internal static void SetDefault(ProjectionMethodCond.E_ProjectionType eProjection, LengthUnitCond.E_LengthUnitType eUnit)
        {
            // NewDefault gives a condition to change, and SaveDefault stores it as shared state
            // that the readers pick up, so this has to run before MakeData.
            ProjectionLengthUnitCond loCond = ProjectionLengthUnitCond.NewDefault();
            loCond.ProjectionMethodCond.Type = eProjection;
            loCond.LengthUnitCond.Type = eUnit;
            loCond.SaveDefault();
        }

        /// <summary>
        /// The path returned is the new file from TestData.NewFile, with .txt unless another
        /// extension is given.
        /// </summary>
        internal static string WriteText(string sText, string sExt = "txt")
        {
            string lsFile = TestData.NewFile(sExt);
            File.WriteAllText(lsFile, sText);
            return lsFile;
        }

        /// <summary>Reads sText with the measured-data reader of type T that the system hands the host.</summary>
        private static ImportData ReadMeasured(Type oReaderType, string sText)
        {
            // Matches on the exact runtime type, so a subclass of oReaderType does not count;
            // Single throws unless exactly one such reader is in the list.
            AbstractDataReader loReader = (AbstractDataReader)TestData.System.FormDataImportReader().Single(o => o.GetType() == oReaderType);
            ImportData loData = new ImportData();
            // MakeData fills the ImportData passed to it, and that ImportData is then returned to
            // the test.
            loReader.Replacement.MakeData(WriteText(sText), loData);
            return loData;
        }

        /// <summary>
        /// Each text has an empty line, quoted values and a last row of only two values. On XZ in
        /// mm, the row with 1, 2 and 3 gives X 1000 and Z 3000, and the row with 7.5 and 8 gives X
        /// 7500 and Z 8000. The empty line adds no point among the first three.
        /// </summary>
        [Theory]
        [InlineData(typeof(SpaceMeasureDataFileRead), "1 2 3\n\n\"4\" 5 6\n7.5 8\n")]
        [InlineData(typeof(TabMeasureDataFileRead), "1\t2\t3\n\n4\t\"5\"\t6\n7.5\t8\n")]
        [InlineData(typeof(CommaMeasureDataFileRead), "1,2,3\n\n\"4\",\"5\",6\n  7.5,8  \n")]
        public void DelimitedTextGivesTheProjectedPointsInMicrometres(Type oReaderType, string sText)
        {
            SetDefault(ProjectionMethodCond.E_ProjectionType.XZ, LengthUnitCond.E_LengthUnitType.MM);
            ImportData loData = ReadMeasured(oReaderType, sText);

            double[] ldX = Enumerable.Range(0, 3).Select(i => loData.MeasureData.Point2d[i].X).ToArray();
            double[] ldZ = Enumerable.Range(0, 3).Select(i => loData.MeasureData.Point2d[i].Z).ToArray();
            Assert.Equal(new[] { 1000.0, 4000.0, 7500.0 }, ldX);
            Assert.Equal(new[] { 3000.0, 6000.0, 8000.0 }, ldZ);
        }

        /// <summary>
        /// Three spellings of an NC line (decimals, lower case, spaces) give three points. For
        /// point 0 at (1, 2, 3), ZY in mm gives X 3000 and Z 2000, and YX in inches gives X 2 ×
        /// 25400 and Z 1 × 25400.
        /// </summary>
        [Theory]
        [InlineData(ProjectionMethodCond.E_ProjectionType.ZY, LengthUnitCond.E_LengthUnitType.MM, 3000.0, 2000.0)]
        [InlineData(ProjectionMethodCond.E_ProjectionType.YX, LengthUnitCond.E_LengthUnitType.Inch, 2 * 25400.0, 1 * 25400.0)]
        public void NcLinesAreProjectedOnTheChosenPlane(ProjectionMethodCond.E_ProjectionType eProjection, LengthUnitCond.E_LengthUnitType eUnit, double dX, double dZ)
        {
            SetDefault(eProjection, eUnit);
            ImportData loData = ReadMeasured(typeof(NCMeasureDataFileRead), "X1.0Y2.0Z3.0\nx4y5z6\nX1 Y2 Z3\n");

            Assert.Equal(3, loData.MeasureData.Point2d.Length());
            Assert.Equal(dX, loData.MeasureData.Point2d[0].X, 6);
            Assert.Equal(dZ, loData.MeasureData.Point2d[0].Z, 6);
        }

        /// <summary>
        /// The header yields no point, so two rows give two points. The row with 4, 5 and 6 gives X
        /// 4000 and Z 6000 whatever direction or DEV columns follow it.
        /// </summary>
        [Theory]
        [InlineData("XNOM YNOM ZNOM\n1 2 3\n4 5 6\n")]
        [InlineData("XACT YACT ZACT UACT VACT WACT\n1 2 3 0 0 1\n4 5 6 0 0 1\n")]
        [InlineData("XNOM YNOM ZNOM UNOM VNOM WNOM DEV\n1 2 3 0 0 1 0.1\n4 5 6 0 0 1 0.1\n")]
        public void CalypsoTextGivesTheProjectedPoints(string sText)
        {
            SetDefault(ProjectionMethodCond.E_ProjectionType.XZ, LengthUnitCond.E_LengthUnitType.MM);
            ImportData loData = ReadMeasured(typeof(CalypsoMeasureDataFileRead), sText);

            Assert.Equal(2, loData.MeasureData.Point2d.Length());
            Assert.Equal(4000.0, loData.MeasureData.Point2d[1].X, 6);
            Assert.Equal(6000.0, loData.MeasureData.Point2d[1].Z, 6);
        }

        /// <summary>
        /// A row with the wrong count of values, a blank-only row, or an NC line out of order or
        /// without Z gives E0121080, and a non-number gives E0121050. For Calypso, an unaccepted
        /// header gives E0121070, an empty line after the header E0121071, a row longer than the
        /// header E0121072 and no rows E0121073.
        /// </summary>
        [Theory]
        [InlineData(typeof(CommaMeasureDataFileRead), "1,2\n1\n", "E0121080")]
        [InlineData(typeof(CommaMeasureDataFileRead), "1,2,3,4\n", "E0121080")]
        [InlineData(typeof(CommaMeasureDataFileRead), "1,a\n", "E0121050")]
        [InlineData(typeof(SpaceMeasureDataFileRead), "1 2\n \n", "E0121080")]
        [InlineData(typeof(NCMeasureDataFileRead), "X1Z2Y3\n", "E0121080")]
        [InlineData(typeof(NCMeasureDataFileRead), "X1Y2\n", "E0121080")]
        [InlineData(typeof(CalypsoMeasureDataFileRead), "X Y Z\n1 2 3\n", "E0121070")]
        [InlineData(typeof(CalypsoMeasureDataFileRead), "XACT YACT ZACT UACT VACT WACT DEV\n1 2 3 0 0 1 0\n", "E0121070")]
        [InlineData(typeof(CalypsoMeasureDataFileRead), "XNOM YNOM ZNOM\n\n1 2 3\n", "E0121071")]
        [InlineData(typeof(CalypsoMeasureDataFileRead), "XNOM YNOM ZNOM\n1 2 3 4\n", "E0121072")]
        [InlineData(typeof(CalypsoMeasureDataFileRead), "XNOM YNOM ZNOM\n", "E0121073")]
        public void BadTextIsRefused(Type oReaderType, string sText, string sCode)
        {
            SetDefault(ProjectionMethodCond.E_ProjectionType.XZ, LengthUnitCond.E_LengthUnitType.MM);
            // xUnit's Assert.Throws requires exactly TimsErrorException, not a derived type, and
            // returns it so that its ErrorId can be compared.
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => ReadMeasured(oReaderType, sText));
            Assert.Equal(sCode, loEx.ErrorId);
        }

        /// <summary>
        /// On XZ in inches, the second point, (2, 0, 4) or the two-column row (2, 4), becomes X
        /// 50800 and Z 101600. Here the readers are created directly instead of being taken from
        /// the system's list.
        /// </summary>
        [Theory]
        [InlineData(typeof(NCNominalDataFileRead), "X1Y0Z3\nX2Y0Z4\n")]
        [InlineData(typeof(CalypsoNominalDataFileRead), "XNOM YNOM ZNOM\n1 0 3\n2 0 4\n")]
        [InlineData(typeof(SpaceNominalDataFileRead), "1 3\n2 4\n")]
        [InlineData(typeof(TabNominalDataFileRead), "1\t3\n2\t4\n")]
        [InlineData(typeof(CommaNominalDataFileRead), "1,3\n2,4\n")]
        public void NominalTextImportGivesDesignPoints(Type oReaderType, string sText)
        {
            SetDefault(ProjectionMethodCond.E_ProjectionType.XZ, LengthUnitCond.E_LengthUnitType.Inch);
            AbstractDataReader loReader = (AbstractDataReader)Activator.CreateInstance(oReaderType);
            NominalData loData = new NominalData();
            loReader.Replacement.MakeData(WriteText(sText), loData);

            Assert.Equal(2, loData.PointData.Length());
            Assert.Equal(2 * 25400.0, loData.PointData[1].X, 6);
            Assert.Equal(4 * 25400.0, loData.PointData[1].Z, 6);
        }
    
        /// <summary>The cylinder Calypso import, whose step after reading the gate (E_Option_ContAna_Cylinder) reaches only through the dialog.</summary>
        private class CylinderImport : CalypsoMeasureDataFileReplacementCylinder
        {
            /// <summary>
            /// Runs the base step that follows reading. It has to be called after MakeData has
            /// filled oData.
            /// </summary>
            public void AfterRead(ImportData oData) { ExecuteAddInfoReadFormProcess(oData); }
        }

        [Fact]
        public void CylinderCalypsoImportTurnsAnglesIntoArcLengthButTheGateRefusesIt()
        {
            // The fourth replacement reader of a fresh ImportData is the plain Calypso one, so the
            // cylinder variant is constructed directly below.
            Assert.IsType<CalypsoMeasureDataFileReplacement>(new ImportData().FormDataReplaceReader()[3]);
            SetDefault(ProjectionMethodCond.E_ProjectionType.XZ, LengthUnitCond.E_LengthUnitType.MM);
            CylinderImport loImport = new CylinderImport();
            ImportData loData = new ImportData();
            // The first column is read as an angle: the row with 90 gives point 1 an X of π ×
            // 10000 µm, while its Z of 2 mm becomes 2000 µm. After AfterRead, the data is also
            // marked as a cylinder import.
            loImport.MakeData(WriteText("XNOM YNOM ZNOM\n0 0 1\n90 0 2\n"), loData);

            loImport.AfterRead(loData);

            Assert.Equal(Math.PI * 10000.0, loData.MeasureData.Point2d[1].X, 6);
            Assert.Equal(2000.0, loData.MeasureData.Point2d[1].Z, 6);
            Assert.True(loData.CylinderDataImportCond.CylinderDataImport);
        }
    }
}
