/*
 * Checks that an automatic coordinate setup loaded with measured data shifts the data onto its
 * basis on recalculation. The basis is the data moved by 5 in X and 30 in Z; the setup and the
 * basis are written under folder "d" of a document stream, loaded, and the data is recalculated.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using ContAna.Tests.Output;
using Xunit;

namespace ContAna.Tests.Maintenance
{
    /// <summary>
    /// The automatic coordinate setup kept with measured data (AutoCoordSysInfo.xml and the basis data in the document)
    /// moves newly calculated data onto the basis.
    /// </summary>
    public class AutoCoordSysTests
    {
        /// <summary>With the basis-point overlay on the highest point, the data's highest point lands on the basis's (shifted by 5, 30 µm).</summary>
        [Fact]
        public void BasisPointOverlayMovesTheDataOntoTheBasis()
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            var loBasis = new NominalData();
            loBasis.PointData = new PFEvalPointArray2d(11);
            // Each basis point is the data point at the same index moved by (5, 30), so lining up
            // the highest points calls for exactly that shift.
            for (int i = 0; i < 11; i++) loBasis.PointData[i] = new PFEvalPoint2d(loData.PointList[i].X + 5.0, loData.PointList[i].Z + 30.0, new Vector2d(0.0, 1.0));
            // One segment from index 0 to 10 covers all 11 basis points.
            loBasis.SetSegments(new List<NominalDataSegment> { new NominalDataSegment { StartIndex = 0, EndIndex = 10 } });
            var loInfo = new AutoCoordSysInfo { PointAdjustExecute = true, PointAdjustType = E_PointAdjustType.ZDirectionMaximumPoint };
            using (var loZip = new DocStreamController())
            {
                // Both entries are written before DocInfoLoad, which reads them under the same
                // folder "d".
                using (Stream loStream = loZip.GetWriter("d\\AutoCoordSysInfo.xml")) new System.Xml.Serialization.XmlSerializer(typeof(AutoCoordSysInfo)).Serialize(loStream, loInfo);
                using (var loWriter = new StreamWriter(loZip.GetWriter("d\\BasisFormData.xml"))) new NomWriter().Write(loWriter, loBasis);
                loData.DocInfoLoad(loZip, "d");
            }

            // The loaded setup takes effect only in this recalculation.
            loData.UpdateCalc(false);

            IRPoint2d loTop = Enumerable.Range(0, 11).Select(i => loData.PointList[i]).OrderByDescending(o => o.Z).First();
            Assert.Equal(105.0, loTop.X, 3);
            Assert.Equal(30.0 + 100.0 * System.Math.Sin(0.5), loTop.Z, 3);
            // The first point moving by the same (5, 30) shows the whole profile was shifted, not
            // only its top.
            Assert.Equal(5.0, loData.PointList[0].X, 3);
            Assert.Equal(30.0, loData.PointList[0].Z, 3);
        }
    }
}
