using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using ContAna.Tests.Output;
using Xunit;

namespace ContAna.Tests.Nominal
{
    /// <summary>
    /// Nominal (standard-shape) data made from the opened measured data.
    /// </summary>
    public class NominalProcessTests
    {
        /// <summary>The condition the dialog confirms is applied by its command: the measured points become nominal points with normals.</summary>
        [Fact]
        public void MeasuredDataBecomesNominalData()
        {
            var loDoc = new OutputDoc(11);
            var loNominal = new NominalProcessData();
            loNominal.AddParentData(loDoc.Data);

            new CommandChangeNominalProcess(loNominal, MeasDataToNomDataCond.NewDefault(), loNominal.ProcessCond).Execute();

            Assert.Equal(11, loNominal.PointData.Length());
            Assert.Equal(100.0, loNominal.PointData[10].X, 6);
            Assert.Equal(47.9425538604203, loNominal.PointData[10].Z, 6);
            var loNormal = loNominal.PointData[5].EvalDirection;
            Assert.Equal(1.0, loNormal.X * loNormal.X + loNormal.Z * loNormal.Z, 6);
            Assert.Equal(0, loNominal.Segments[0].StartIndex);
            Assert.Equal(10, loNominal.Segments[loNominal.Segments.Count - 1].EndIndex);
        }

        /// <summary>Selected data without points is refused before the condition dialog, each state with its own error.</summary>
        [Theory]
        [InlineData(E_DataCondition.ZERO, "E0200007")]
        [InlineData(E_DataCondition.NOT_DATA, "E0200009")]
        public void DataWithoutPointsIsRefused(E_DataCondition eCondition, string sError)
        {
            var loDoc = new OutputDoc(11);
            loDoc.Doc.SelectFormData = loDoc.Data;
            ((AbstractFormData)loDoc.Data).DataCondition = eCondition;

            var loError = Assert.Throws<TimsErrorException>(() => new MenuItemCreateNominalProcessData().GetCommand(loDoc.Doc));

            Assert.Equal(sError, loError.ErrorId);
        }
    }
}
