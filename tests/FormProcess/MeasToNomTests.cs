using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>J55: measured data to nominal data (the conversion the process runs before its closing message).</summary>
    public class MeasToNomTests
    {
        [Fact]
        public void PickedRangeBecomesNominalDataWithNormals()
        {
            var loDoc = new FormDoc(x => 0.5 * x, 21);
            var loData = loDoc.Doc.Document.FormDataList.OfType<FormDataContAna>().First();
            var loNominal = new CalcConvertMeasureToNominal().Convert(loData, new List<int> { 18, 2 }, MeasDataToNomDataCond.NewDefault(),
                loDoc.Manager.FormDataManager.FormDataInfoList[1].CoordinateInfo);
            var lo = loNominal.PointData;
            Assert.Single(loNominal.Segments);
            Assert.Equal(17, lo.Length());
            Assert.Equal(20.0, lo.Point(0).X, 9);
            Assert.Equal(10.0, lo.Point(0).Z, 9);
            Assert.Equal(180.0, lo.Point(16).X, 9);
            Assert.Equal(-1.0 / System.Math.Sqrt(5.0), lo.Point(8).EvalDirection.X, 9);
            Assert.Equal(2.0 / System.Math.Sqrt(5.0), lo.Point(8).EvalDirection.Z, 9);
        }
    }
}
