using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Nominal
{
    /// <summary>
    /// The nominal-data editor behind the edit window (segments, mirror, scale, normals, thinning).
    /// </summary>
    public class NomDataEditTests
    {
        /// <summary>Nominal data of 21 points z = x² / 100 (x = 0, 10 … 200 µm) in one segment, normals up.</summary>
        private static NominalData Parabola()
        {
            var loData = new NominalData();
            loData.PointData = new PFEvalPointArray2d(21);
            for (int i = 0; i < 21; i++) loData.PointData[i] = new PFEvalPoint2d(i * 10.0, i * i, new Vector2d(0.0, 1.0));
            loData.SetSegments(new List<NominalDataSegment> { new NominalDataSegment { StartIndex = 0, EndIndex = 20 } });
            return loData;
        }

        /// <summary>Split into two segments, mirror, scale and thin out; the edited data comes back to the nominal data.</summary>
        [Fact]
        public void EditsComeBackToTheNominalData()
        {
            var loEditor = new NomDataEditor();
            loEditor.SetData(Parabola());

            Assert.Equal(1, loEditor.CreateSegment(10));
            loEditor.XMirror();
            loEditor.ScaleData(2.0);
            loEditor.ThinOutData(2);
            var loResult = new NominalData();
            loEditor.GetData(loResult);

            Assert.Equal(11, loResult.PointData.Length());
            Assert.Equal(new[] { 0, 4, 5, 10 }, new[] { loResult.Segments[0].StartIndex, loResult.Segments[0].EndIndex, loResult.Segments[1].StartIndex, loResult.Segments[1].EndIndex });
            Assert.Equal(40.0, loResult.PointData[1].X, 9);
            Assert.Equal(-8.0, loResult.PointData[1].Z, 9);
            Assert.Equal(-1.0, loResult.PointData[1].EvalDirection.Z, 9);
        }

        /// <summary>The edit window's operation toolbar (mirror, scale, thin-out, normals) lies inside its tool panel, below the display bar.</summary>
        [Fact]
        public void OperationToolBarIsInView()
        {
            using (var loForm = new FrmNomDataEdit())
            {
                loForm.InitData(Parabola());
                Control loPanel = loForm.Controls.Find("pnlToolBar", true).Single();
                Control loOperations = loPanel.Controls.Find("tlbOperations", true).Single();
                Assert.InRange(loOperations.Bottom, 1, loOperations.Parent.ClientSize.Height);
            }
        }

        /// <summary>The segment grid shows a continuous segment as continuous, and the user's choice of discontinuous comes back as such.</summary>
        [Fact]
        public void ContinuityColumnShowsAndStoresTheSegmentsContinuity()
        {
            using (var loForm = new FrmNomDataEdit())
            {
                loForm.InitData(Parabola());
                var loGrid = (DataGridView)loForm.Controls.Find("dgvSegment", true).Single();

                var loValue = (ICheckEnum)loGrid.Rows[0].Cells[1].Value;
                Assert.Equal("Continuous", loValue.DataObject.ToString());
                // the combo box sets its value, the grid commits it
                loValue.DataObject = Enum.Parse(loValue.DataObject.GetType(), "Discontinuous");
                loGrid.Rows[0].Cells[1].Value = loValue;
                var loResult = new NominalData();
                loForm.ApplyNominalData(loResult);

                Assert.False(loResult.Segments[0].IsContinuous);
            }
        }

        /// <summary>Normals are recalculated across the border of two continuous segments as along one segment.</summary>
        [Fact]
        public void NormalsRunOnAcrossAContinuousSegment()
        {
            var loEditor = new NomDataEditor();
            loEditor.SetData(Parabola());
            loEditor.CreateSegment(10);

            loEditor.CalcNormalVectors();
            IRVector2d loNormal = loEditor.RowData.PointData[10].EvalDirection;

            // slope of z = x² / 100 at x = 100 is 2
            Assert.Equal(0.0, loNormal.X * 1.0 + loNormal.Z * 2.0, 6);
        }

        /// <summary>Recalculated normals stand square to the profile; inverting turns them round.</summary>
        [Fact]
        public void NormalsAreRecalculatedAndInverted()
        {
            var loEditor = new NomDataEditor();
            loEditor.SetData(Parabola());

            loEditor.CalcNormalVectors();
            IRVector2d loNormal = loEditor.RowData.PointData[10].EvalDirection;
            // slope of z = x² / 100 at x = 100 is 2
            Assert.Equal(0.0, loNormal.X * 1.0 + loNormal.Z * 2.0, 6);
            double dZ = loNormal.Z;
            loEditor.InvertNormalVectors();
            Assert.Equal(-dZ, loEditor.RowData.PointData[10].EvalDirection.Z, 9);
        }

        /// <summary>An interpolation refused for its total count (a 60 µm X pitch gives 4 points) leaves the segments with the points.</summary>
        [Fact]
        public void RefusedInterpolationKeepsTheSegments()
        {
            var loEditor = new NomDataEditor();
            loEditor.SetData(Parabola());

            var loError = Assert.Throws<TimsErrorException>(() => loEditor.InterpolateData(60.0, 60.0, E_InterpolationType.XFixed));

            Assert.Equal("E0118505", loError.ErrorId);
            Assert.Equal(21, loEditor.RowData.PointData.Length());
            Assert.Equal(20, loEditor.RowData.Segments[0].EndIndex);
        }

        /// <summary>The editor refuses what would break the data, each with its own error.</summary>
        [Theory]
        [InlineData("thin", "E0121004")]
        [InlineData("delete", "E0121007")]
        [InlineData("split", "E0121006")]
        [InlineData("scale", "E0121008")]
        public void RefusedEdits(string sEdit, string sError)
        {
            var loEditor = new NomDataEditor();
            loEditor.SetData(Parabola());

            var loError = Assert.Throws<TimsErrorException>(() =>
            {
                switch (sEdit)
                {
                    case "thin": loEditor.ThinOutData(10); break;
                    case "delete": loEditor.DeleteSegment(0); break;
                    case "split": loEditor.CreateSegment(21); break;
                    default: loEditor.ScaleData(1e6); break;
                }
            });

            Assert.Equal(sError, loError.ErrorId);
        }
    }
}
