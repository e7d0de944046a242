/*
 * Covers the measured-to-nominal conversion in two ways. The first test calls the converter
 * directly on a picked index range and checks the nominal points and their normals. The second
 * runs the conversion from the activated frame's execute button, after which a line process must
 * accept the new nominal form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData;
using ContAna.Tests.Frame;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Measured data to nominal data (the conversion the process runs before its closing message).</summary>
    public class MeasToNomTests
    {
        [Fact]
        public void PickedRangeBecomesNominalDataWithNormals()
        {
            // 21 points at X = 0, 10, …, 200 with Z = 0.5·X: one straight line of slope 0.5.
            var loDoc = new FormDoc(x => 0.5 * x, 21);
            var loData = loDoc.Doc.Document.FormDataList.OfType<FormDataContAna>().First();
            // The range is given as 18 then 2, yet the result runs from index 2 (X 20, Z 10) up to
            // index 18 (X 180). That is 17 points, all in one segment.
            var loNominal = new CalcConvertMeasureToNominal().Convert(loData, new List<int> { 18, 2 }, MeasDataToNomDataCond.NewDefault(),
                loDoc.Manager.FormDataManager.FormDataInfoList[1].CoordinateInfo);
            var lo = loNominal.PointData;
            Assert.Single(loNominal.Segments);
            Assert.Equal(17, lo.Length());
            Assert.Equal(20.0, lo.Point(0).X, 9);
            Assert.Equal(10.0, lo.Point(0).Z, 9);
            Assert.Equal(180.0, lo.Point(16).X, 9);
            // On slope 0.5 the direction along the data is (1, 0.5) and its left normal is (-0.5,
            // 1). Normalised by √1.25 this is (-1, 2)/√5, the value checked at the middle point.
            Assert.Equal(-1.0 / System.Math.Sqrt(5.0), lo.Point(8).EvalDirection.X, 9);
            Assert.Equal(2.0 / System.Math.Sqrt(5.0), lo.Point(8).EvalDirection.Z, 9);
        }

        [Fact]
        public void AfterTheConversionOnTheActivatedFrameALineCanBeMadeAtOnce()
        {
            var f = new FrameFixture();
            var loPanel = FramePickTests.Activate(f);
            var loManager = f.Frame.ContAnaManager;
            loManager.MakeActiveProcess(f.Frame.DisplayMode, new ConvertMeasDataToNomData());
            // The all-select input hands the whole selected form to the conversion as its range.
            loManager.CalcPointAdd(new InputFormAllSelectResult(f.Frame));
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while PerformClick
            // below waits in a modal dialog's message loop. Each tick closes every modal form with
            // OK, and the using block stops the timer once the click returns.
            using (var loUser = new Timer { Interval = 300 })
            {
                // The user confirms the conversion's conditions and closes its closing message.
                loUser.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList().ForEach(x => x.DialogResult = DialogResult.OK);
                loUser.Start();
                FramePickTests.Command(loPanel, "cmdExecute").PerformClick();
            }
            // The conversion's result is appended as the last form data of the document.
            Assert.IsType<NominalData>(f.Doc.Document.FormDataList.Last());

            loManager.MakeActiveProcess(f.Frame.DisplayMode, new CalcLine());
            // With the nominal form present, the line process enables the all-select command on
            // the same panel.
            Assert.True(FramePickTests.Command(loPanel, "cmdFormAllSelect").Enabled);
        }
    }
}
