/*
 * Tests that run the contour analysis's file-output processes end to end. Most build an OutputDoc,
 * whose measured curve is z = 100 sin(x / 200) µm, or a polar arc document, attach a print, NC or
 * CAD process through Selected or Activate, set its interpolation and file conditions, call
 * ExecuteAndOutputFile and read the written file back. Target sends a process's output to a fresh
 * test file instead of its default location. Two tests go through the condition panel or the
 * condition form rather than the process alone. The NC test changes the global length unit and
 * puts it back even when the run throws.
 */
using System;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.CadFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormPrint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.FormPrintAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.CadFormDataAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarAutomatic;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using ContAna.Tests.FormProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System.Windows.Forms;
using Xunit;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// The file-output processes of a contour analysis (what the file-creation command runs).
    /// </summary>
    public class FileOutputTests
    {
        /// <summary>
        /// Points a file designation at a new test file with extension sExt and returns that file's
        /// full path, so a test can read back exactly what the process wrote.
        /// </summary>
        private static string Target(CheckFile oFile, string sExt)
        {
            string lsFile = TestData.NewFile(sExt);
            // The directory keeps a trailing separator because the designation's full path is
            // built as DirectoryName + FileName, as in PrintTableListsEveryPointInMillimetres;
            // without it, the folder and the file name would run together.
            oFile.DirectoryName = Path.GetDirectoryName(lsFile) + Path.DirectorySeparatorChar;
            oFile.FileName = Path.GetFileName(lsFile);
            return lsFile;
        }

        /// <summary>The print table, written to its default file in the user data folder, has the info header, the interpolation count and one numbered X/Z/A/R row per point in mm and degrees.</summary>
        [Fact]
        public void PrintTableListsEveryPointInMillimetres()
        {
            // The default OutputDoc has 201 points at a 10 µm pitch, so x runs from 0 to 2000 µm.
            var loDoc = new OutputDoc();
            var loProcess = loDoc.Selected(new CreateFormPrint());
            loProcess.CreateFileCond.InterpolationFileOutputCond.Type = InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated;
            CheckFile loFile = loProcess.CreateFileCond.FileOutputSelectCond.PrnFileDesignation;
            // The designation is left at its default, so the path is read from it rather than set
            // through Target.
            string lsFile = loFile.DirectoryName + loFile.FileName;

            loProcess.ExecuteAndOutputFile();

            string[] lsLines = File.ReadAllLines(lsFile);
            Assert.Contains("Res_MeasureDataOutput", lsLines[1]);
            Assert.Contains(lsLines, o => o.Contains("Res_InterpolationCount") && o.Contains(": 201 "));
            // Point rows are picked out by their fixed width of 71 characters and a digit at index
            // 5, the last place of the right-aligned row number; header lines fail one of these
            // tests.
            string[] lsRows = lsLines.Where(o => o.Length == 71 && char.IsDigit(o[5])).ToArray();
            Assert.Equal(201, lsRows.Length);
            // The last row is point 201: x = 2000 µm = 2.0 mm, z = 100 sin(10) µm = -54.40 µm =
            // -0.0544021 mm, angle atan2(-0.0544, 2.0) = -1.558° written as 358.4419°, and R =
            // √(2.0² + 0.0544²) = 2.0007398.
            Assert.Equal(new[] { "201", "2.0000000", "-0.0544021", "358.4419", "2.0007398" }, lsRows[200].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Take(5));
        }

        /// <summary>Interpolated tables state the pitches of their kind in the header and hold the interpolated rows.</summary>
        [Theory]
        [InlineData(InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed, ": 101 ", "Res_Xpitch", "Res_Zpitch")]
        [InlineData(InterpolationFileOutputCond.E_InterpolationFileOutputType.Zfixed, "Res_Interpolation", "Res_Zpitch", "Res_Xpitch")]
        public void InterpolatedTableStatesItsPitch(InterpolationFileOutputCond.E_InterpolationFileOutputType eType, string sCount, string sPitch, string sNotPitch)
        {
            var loDoc = new OutputDoc();
            var loProcess = loDoc.Selected(new CreateFormPrint());
            loProcess.CreateFileCond.InterpolationFileOutputCond.Type = eType;
            // Pitches are given in µm, so 20.0 appears in the header as 0.0200000 mm; with an X
            // pitch, the span of 0 to 2000 µm gives 2000 / 20 + 1 = 101 interpolated points.
            loProcess.CreateFileCond.InterpolationFileOutputCond.X = 20.0;
            loProcess.CreateFileCond.InterpolationFileOutputCond.Z = 20.0;
            string lsFile = Target(loProcess.CreateFileCond.FileOutputSelectCond.PrnFileDesignation, "prn");

            loProcess.ExecuteAndOutputFile();

            string lsText = File.ReadAllText(lsFile);
            Assert.Contains(sCount, lsText);
            // Removing the double spaces strips the padding between the label and its colon, so
            // the label, the colon and the value can be matched as one string.
            Assert.Contains(sPitch + ": 0.0200000", lsText.Replace("  ", ""));
            Assert.DoesNotContain(sNotPitch, lsText);
        }

        /// <summary>Print table, polar: each row of polar data gives the point's X and Z about the polar centre beside its A and R.</summary>
        [Fact]
        public void PolarPrintTableGivesRectangularXZBesideAR()
        {
            var loDoc = PolarTests.ArcDoc();
            // Init gives the arc's measured data its measurement conditions before the polar data
            // is made from it.
            loDoc.Doc.Document.FormDataList.OfType<FormDataContAna>().First().MeasureData.Init();
            // The polar data must exist before the polar print process can run, so the automatic
            // polar calculation over the same 0 to 40 scope is executed first.
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(PolarTests.Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarAutomatic>();
            var loProcess = loDoc.Activate(new CreateFormPrintAR(), E_ContAnaCoordinateMode.PolarCoord);
            loProcess.AddCalcPoint(PolarTests.Scope(loDoc, 0, 40));
            loProcess.CreateFileCondPolar.InterpolationFileOutputPolarCond.Type = InterpolationFileOutputPolarCond.E_PolarType.Uninterpolated;
            string lsFile = Target(loProcess.CreateFileCondPolar.FileOutputSelectCond.PrnFileDesignation, "prn");

            loProcess.ExecuteAndOutputFile();

            string lsRow = File.ReadAllLines(lsFile).First(o => o.StartsWith("     1 "));
            // Row 1 lies at A = 150° and R = 0.2 mm, so its rectangular position is X = 0.2 cos
            // 150° = -0.1732051 and Z = 0.2 sin 150° = 0.1000000; Skip(1) drops the row number.
            Assert.Equal(new[] { "-0.1732051", "0.1000000", "150.0000", "0.2000000" }, lsRow.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(4));
        }

        /// <summary>NC lines X…Y0.0000000Z… in mm, or in inch when the length unit is inch.</summary>
        [Theory]
        [InlineData(E_LengthUnitType.MM, "X0.1000000Y0.0000000Z0.0479426")]
        [InlineData(E_LengthUnitType.Inch, "X0.0039370Y0.0000000Z0.0018875")]
        public void NcDataWritesOneLinePerPointInTheLengthUnit(E_LengthUnitType eUnit, string sLast)
        {
            // With 11 points, the last one is at x = 100 µm = 0.1 mm and z = 100 sin(0.5) µm =
            // 0.0479426 mm; in inch, these become 0.1 / 25.4 = 0.0039370 and 0.0479426 / 25.4 =
            // 0.0018875.
            var loDoc = new OutputDoc(11);
            var loProcess = loDoc.Selected(new CreateFormData());
            loProcess.CreateFileCond.InterpolationFileOutputCond.Type = InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated;
            string lsFile = Target(loProcess.CreateFileCond.FileOutputSelectCond.NCFileDesignation, "nc");
            // The length unit is a shared global setting, so it is saved here and restored in the
            // finally block; otherwise later tests would keep reading inch values.
            E_LengthUnitType leUnit = UnitManager.LengthUnit;
            UnitManager.LengthUnit = eUnit;
            try
            {
                loProcess.ExecuteAndOutputFile();
            }
            finally
            {
                UnitManager.LengthUnit = leUnit;
            }

            string[] lsLines = File.ReadAllLines(lsFile);
            // The first byte must be the letter X, so nothing (no byte-order mark and no header)
            // comes before the first NC line.
            Assert.Equal((byte)'X', File.ReadAllBytes(lsFile)[0]);
            Assert.Equal(11, lsLines.Length);
            Assert.Equal("X0.0000000Y0.0000000Z0.0000000", lsLines[0]);
            Assert.Equal(sLast, lsLines[10]);
        }

        /// <summary>DXF, IGES string (106) and IGES B-spline (126) files carry the analysed points in mm.</summary>
        [Theory]
        [InlineData(CadFileTypeCond.E_CadFileType.Dxf, "ENTITIES\n0\nLINE")]
        [InlineData(CadFileTypeCond.E_CadFileType.Iges_String, "106,1,11,")]
        [InlineData(CadFileTypeCond.E_CadFileType.Iges_Bspline, "126,10,")]
        public void CadFileHoldsThePointsInTheChosenFormat(CadFileTypeCond.E_CadFileType eType, string sMark)
        {
            var loDoc = new OutputDoc(11);
            var loProcess = loDoc.Selected(new CreateCadFormData());
            loProcess.CreateCadFileCond.CadFileTypeCond.Type = eType;
            loProcess.CreateCadFileCond.InterpolationFileOutputCond.Type = InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated;
            string lsFile = Target(loProcess.CreateCadFileCond.FileOutputSelectCond.CadFileDesignation, "cad");

            loProcess.ExecuteAndOutputFile();

            string lsText = File.ReadAllText(lsFile);
            Assert.Contains(sMark, lsText);
            // The last point's z in mm, 0.0479425538604203, is written at full precision whatever
            // the CAD format is.
            Assert.Contains("0.0479425538604203", lsText);
        }

        /// <summary>DXF, polar: a DXF at a fixed angle pitch holds one line per pitch, its ends X, Z about the polar centre in mm.</summary>
        [Fact]
        public void PolarCadFileAtAFixedAngleHasOneLinePerPitch()
        {
            var loDoc = PolarTests.ArcDoc();
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(PolarTests.Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarAutomatic>();
            var loProcess = loDoc.Activate(new CreateCadFormDataAR(), E_ContAnaCoordinateMode.PolarCoord);
            loProcess.AddCalcPoint(PolarTests.Scope(loDoc, 0, 40));
            loProcess.CreateCadFileCondPolar.CadFileTypeCond.Type = CadFileTypeCond.E_CadFileType.Dxf;
            loProcess.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.Type = InterpolationFileOutputPolarCond.E_PolarType.Afixed;
            // The angle pitch is given in radians; 10.0 * π / 180 is a 10° step.
            loProcess.CreateCadFileCondPolar.InterpolationFileOutputPolarCond.A = 10.0 * Math.PI / 180.0;
            string lsFile = Target(loProcess.CreateCadFileCondPolar.FileOutputSelectCond.CadFileDesignation, "dxf");

            loProcess.ExecuteAndOutputFile();

            // The lines are trimmed because DXF pads its group codes and values, and the
            // exact-match lookups below would miss padded lines.
            string[] lsLines = File.ReadAllLines(lsFile).Select(o => o.Trim()).ToArray();
            Assert.Equal(12, lsLines.Count(o => o == "LINE"));
            // Group code 10 after the first LINE holds that line's start X; -0.1732051 is the 150°
            // point at R = 0.2 mm, as in the polar print table.
            int lnX = Array.IndexOf(lsLines, "10", Array.IndexOf(lsLines, "LINE")) + 1;
            Assert.Equal(-0.1732051, double.Parse(lsLines[lnX], System.Globalization.CultureInfo.InvariantCulture), 6);
        }

        /// <summary>IGES chosen on the condition panel names the file with the filter's first extension (a name already
        /// IGES stays as it is), and the CAD import reads the file back.</summary>
        [Fact]
        public void IgesOutputIsNamedIgsAndReadBackByTheCadImport()
        {
            var loProcess = new OutputDoc(11).Selected(new CreateCadFormData());
            CreateFileCond loCond = loProcess.CreateCadFileCond;
            loCond.CadFileTypeCond.Type = CadFileTypeCond.E_CadFileType.Iges_String;
            loCond.InterpolationFileOutputCond.Type = InterpolationFileOutputCond.E_InterpolationFileOutputType.Uninterpolated;
            // Only the directory is set here; the file name is left for the panel to choose.
            loCond.FileOutputSelectCond.CadFileDesignation.DirectoryName = Path.GetDirectoryName(TestData.NewFile("igs")) + Path.DirectorySeparatorChar;
            var loPanel = new CtlCreateFileCadFormDataCond();
            // InitData followed by ApplyData is the panel's round trip; for an IGES type it writes
            // the name FormData.igs with the filter's first extension.
            loPanel.InitData(loCond);
            loPanel.ApplyData();
            Assert.Equal("FormData.igs", loCond.FileOutputSelectCond.CadFileDesignation.FileName);
            loProcess.ExecuteAndOutputFile();

            NominalData loData = new NominalData();
            // The file is read back with the CAD IGES reader into nominal data, which shows the
            // written file holds all 11 points in a form that reader accepts.
            new CadIgsNominalDataFileRead().Replacement.MakeData(Path.Combine(loCond.FileOutputSelectCond.CadFileDesignation.DirectoryName, "FormData.igs"), loData);
            Assert.Equal(11, loData.PointData.Length());

            loCond.FileOutputSelectCond.CadFileDesignation.FileName = "part.iges";
            // A second round trip through the panel with a name that already ends in .iges must
            // leave that name unchanged.
            loPanel.InitData(loCond);
            loPanel.ApplyData();
            Assert.Equal("part.iges", loCond.FileOutputSelectCond.CadFileDesignation.FileName);
        }

        /// <summary>More than 450,000 interpolated rows stop the run with the process's own error, and no file is written.</summary>
        [Fact]
        public void TooManyRowsStopTheRunAndWriteNoFile()
        {
            var loDoc = new OutputDoc();
            var loProcess = loDoc.Selected(new CreateFormData());
            loProcess.CreateFileCond.InterpolationFileOutputCond.Type = InterpolationFileOutputCond.E_InterpolationFileOutputType.Xfixed;
            // An X pitch of 0.004 µm over the 2000 µm span asks for 2000 / 0.004 + 1 = 500,001
            // rows, which is more than the 450,000 limit.
            loProcess.CreateFileCond.InterpolationFileOutputCond.X = 0.004;
            string lsFile = Target(loProcess.CreateFileCond.FileOutputSelectCond.NCFileDesignation, "nc");

            var loError = Assert.Throws<TimsErrorException>(() => loProcess.ExecuteAndOutputFile());

            Assert.Equal("E0117803", loError.ErrorId);
            // The run must be refused before the file is created, so no partial file is left
            // behind.
            Assert.False(File.Exists(lsFile));
        }

        /// <summary>The print condition page's file panel shows both overwrite check boxes within the height the page gives it.</summary>
        [Fact]
        public void FilePanelShowsBothOverwriteChecksWithinItsPage()
        {
            using (FrmElementCond loForm = new FrmElementCond())
            {
                loForm.InitData(new OutputDoc(11).Selected(new CreateFormPrint()));
                // The form is shown so that its controls are created and laid out before their
                // bounds are measured.
                loForm.Show();
                CondTreeView loTree = (CondTreeView)loForm.Controls.Find("ctlTreeViewControl", true).Single();
                // Selecting the calculation-condition node brings up the page that holds the file
                // output panel.
                loTree.SelectNode = loTree.TopNode.Nodes.Cast<CondTreeNode>().Single(o => o.ResKey == "Res_CalculationCond");
                Control loPanel = loForm.Controls.Find("ctlFileOutputSelect", true).Single();
                Control[] loChecks = loPanel.Controls[0].Controls.OfType<MLangInputBool>().ToArray();
                Assert.Equal(2, loChecks.Length);
                foreach (Control loCheck in loChecks)
                {
                    // Each check box's client rectangle is mapped to screen coordinates and then
                    // into the panel's client coordinates, and it must lie fully inside the
                    // panel's visible client area.
                    Assert.True(loPanel.ClientRectangle.Contains(loPanel.RectangleToClient(loCheck.RectangleToScreen(loCheck.ClientRectangle))));
                }
            }
        }
    }
}
