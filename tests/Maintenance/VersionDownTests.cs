using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using ContAna.Tests.Output;
using Xunit;

namespace ContAna.Tests.Maintenance
{
    /// <summary>
    /// The steps the host runs when measured data is saved for an older version.
    /// </summary>
    public class VersionDownTests
    {
        private static IVersionDown Step(FormDataContAna oData, E_DocumentVersion eVersion)
        {
            return oData.VersionDownList.Single(o => o.DocumentVersion == eVersion);
        }

        /// <summary>Data with discontinuity points is dropped from a pre-LPS document; data without them stays.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DiscontinuitiesDropTheDataForOldDocuments(bool tDiscontinuous)
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            if (tDiscontinuous) loData.DiscontinuityPointData.DiscontinuityList.Add(5);

            IVersionDown loStep = Step(loData, E_DocumentVersion.Doc_Version_101);

            Assert.Equal(tDiscontinuous, loStep.CheckIsDelete());
            Assert.False(loStep.CheckIsModify());
        }

        /// <summary>The Nex030 step folds the start/end edge flags into the one edge flag (the end flag wins).</summary>
        [Theory]
        [InlineData(false, false, false, true)]
        [InlineData(true, false, true, false)]
        [InlineData(true, true, true, true)]
        [InlineData(false, true, false, true)]
        public void EdgeFlagsAreFoldedForNex030(bool tStart, bool tEnd, bool tModify, bool tEdge)
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            var loInfo = loData.MeasureData.MeasDataInfo;
            loInfo.EdgeMeas = true;
            loInfo.EdgeStartMeas = tStart;
            loInfo.EdgeEndMeas = tEnd;
            IVersionDown loStep = Step(loData, E_DocumentVersion.VerNex030);

            Assert.Equal(tModify, loStep.CheckIsModify());
            loStep.VersionDown();

            Assert.False(loStep.CheckIsDelete());
            Assert.Equal(tEdge, loInfo.EdgeMeas);
        }
    }
}
