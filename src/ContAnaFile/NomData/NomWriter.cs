/*
 * Writes nominal data as a line-based text file that begins with the sign "NOM". A *HEAD block
 * follows with date, time, unit, thirty titles, thirty comments, thirty output flags, the lot and
 * the X/Z extents. After it comes one *SEGMENT block per segment, each with its own *DATA point
 * lines. The calls run in a fixed order: the prefix, then the header, then the segments in list
 * order, and a final flush. Lengths and limits pass through ContAnaUnitTool.UMtoMMorInch and are
 * printed with seven decimals. Direction components are written unconverted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData
{
    public class NomWriter : IFormDataWriter
    {
        private readonly IDialogFilter moFilter = new NomFilter();

        /// <summary>
        /// Seven fixed decimals, so 12.5 is written as 12.5000000 when the number format uses a
        /// period.
        /// </summary>
        private readonly string sValueFormat = "0.0000000";

        private readonly string sVectorFormat = "0.0000000";

        public NomWriter()
        {
        }

        public IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// Does nothing; the output depends only on the file name passed to Write.
        /// </summary>
        public void SetActualFileName(string sActualFileName)
        {
        }

        public void Write(string sFileName, IFormData oFormData)
        {
            // The writer is disposed when the block ends, which closes the file even if writing
            // throws.
            using (var oTextWriter = FileOpen.OpenWriteText(sFileName, false, false))
            {
                Write(oTextWriter, oFormData);
            }
        }

        public void Write(TextWriter oTextWriter, IFormData oFormData)
        {
            // A form data object that is not an AbstractNominalData makes this cast throw
            // InvalidCastException before anything is written.
            var oNomData = (AbstractNominalData)oFormData;
            WritePrefix(oTextWriter);
            WriteHeader(oTextWriter, oNomData);
            // Segments index into the shared PointData array rather than owning their points, so
            // both are passed together.
            Write(oTextWriter, oNomData.Segments, oNomData.PointData);
        }

        public void Write(TextWriter oTextWriter, List<NominalDataSegment> oSegments,
            PFEvalPointArray2d oPointArray)
        {
            for (var iSegmentIndex = 0; iSegmentIndex < oSegments.Count; ++iSegmentIndex)
                WriteSegment(oTextWriter, oSegments, oPointArray, iSegmentIndex);

            // Flushes once after all segments. A caller that passes its own TextWriter keeps
            // ownership of it and must close it.
            oTextWriter.Flush();
        }

        private void WritePrefix(TextWriter oWriter)
        {
            oWriter.WriteLine("NOM"); // file sign
        }

        private void WriteHeader(TextWriter oWriter, AbstractNominalData oNomData)
        {
            oWriter.WriteLine("*HEAD");
            var sText = "DATE=" + oNomData.Date;
            oWriter.WriteLine(sText);

            sText = "TIME=" + oNomData.Time;
            oWriter.WriteLine(sText);

            // Writes 0 only for millimetres; any other length unit writes 1.
            var iUnit = UnitManager.LengthUnit == E_LengthUnitType.mm ? 0 : 1;
            sText = "UNIT=" + iUnit;
            oWriter.WriteLine(sText);
            // Title
            sText = "TITLE1=" + oNomData.MeasureComments.List[0].Title;
            oWriter.WriteLine(sText);

            sText = "TITLE2=" + oNomData.MeasureComments.List[1].Title;
            oWriter.WriteLine(sText);

            sText = "TITLE3=" + oNomData.MeasureComments.List[2].Title;
            oWriter.WriteLine(sText);

            sText = "TITLE4=" + oNomData.MeasureComments.List[3].Title;
            oWriter.WriteLine(sText);

            sText = "TITLE5=" + oNomData.MeasureComments.List[4].Title;
            oWriter.WriteLine(sText);

            var iStartPos = 5;
            var iMaxComments = 30;
            // Keys continue from the fixed five: i = 5 gives TITLE6, up to i = 29, which gives
            // TITLE30.
            for (var i = iStartPos; i < iMaxComments; ++i)
            {
                var index = Convert.ToString(i + 1);
                sText = "TITLE" + index + "=" + oNomData.MeasureComments.List[i].Title;
                oWriter.WriteLine(sText);
            }

            // Measure comment
            sText = "WORK=" + oNomData.MeasureComments.List[0].CommentValue;
            oWriter.WriteLine(sText);

            sText = "MODEL=" + oNomData.MeasureComments.List[1].CommentValue;
            oWriter.WriteLine(sText);

            sText = "COMMENT1=" + oNomData.MeasureComments.List[2].CommentValue;
            oWriter.WriteLine(sText);

            sText = "COMMENT2=" + oNomData.MeasureComments.List[3].CommentValue;
            oWriter.WriteLine(sText);

            sText = "PERSON=" + oNomData.MeasureComments.List[4].CommentValue;
            oWriter.WriteLine(sText);

            for (var i = iStartPos; i < iMaxComments; ++i)
            {
                var index = Convert.ToString(i + 1);
                sText = "COMMENT" + index + "=" + oNomData.MeasureComments.List[i].CommentValue;
                oWriter.WriteLine(sText);
            }

            // Input item setting
            for (var i = 0; i < iMaxComments; ++i)
            {
                var index = Convert.ToString(i + 1);
                var iChecked = oNomData.MeasureComments.List[i].IsOutputQDas ? 1 : 0;
                sText = "OUTPUT" + index + "=" + Convert.ToString(iChecked);
                oWriter.WriteLine(sText);
            }

            // Lot
            sText = "LOT=" + oNomData.MeasureComments.LotNumber;
            oWriter.WriteLine(sText);

            // Maximun and minimum values
            WriteMaxMinValues(oWriter, oNomData);
        }

        /// <summary>
        /// Finds the extents in one pass over PointList and then converts units. Conversion comes
        /// after the comparison, so it applies only to the four results.
        /// </summary>
        private void WriteMaxMinValues(TextWriter oWriter, AbstractNominalData oNomData)
        {
            // The starting values let the first point replace all four. With an empty PointList
            // they stay at double.MinValue and double.MaxValue and are converted and written as
            // they are.
            double dMaxValueX = double.MinValue, dMinValueX = double.MaxValue;
            double dMaxValueZ = double.MinValue, dMinValueZ = double.MaxValue;
            var iPointCnt = oNomData.PointList.Length();
            for (var i = 0; i < iPointCnt; ++i)
            {
                if (dMaxValueX < oNomData.PointList[i].X) dMaxValueX = oNomData.PointList[i].X;
                if (dMinValueX > oNomData.PointList[i].X) dMinValueX = oNomData.PointList[i].X;
                if (dMaxValueZ < oNomData.PointList[i].Z) dMaxValueZ = oNomData.PointList[i].Z;
                if (dMinValueZ > oNomData.PointList[i].Z) dMinValueZ = oNomData.PointList[i].Z;
            }

            dMaxValueX = ContAnaUnitTool.UMtoMMorInch(dMaxValueX);
            dMinValueX = ContAnaUnitTool.UMtoMMorInch(dMinValueX);
            dMaxValueZ = ContAnaUnitTool.UMtoMMorInch(dMaxValueZ);
            dMinValueZ = ContAnaUnitTool.UMtoMMorInch(dMinValueZ);

            // The keys are written in the order MAXX, MAXZ, MINX, MINZ; a reader keyed by name
            // does not depend on this order.
            var sText = "MAXX=" + dMaxValueX.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            sText = "MAXZ=" + dMaxValueZ.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            sText = "MINX=" + dMinValueX.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            sText = "MINZ=" + dMinValueZ.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);
        }

        /// <summary>
        /// Writes one segment's collation settings, then its points. Upper, lower and band values
        /// are unit-converted like the coordinates.
        /// </summary>
        private void WriteSegment(TextWriter oWriter, List<NominalDataSegment> oSegments,
            PFEvalPointArray2d oPointArray, int iSegmentIndex)
        {
            var sText = "*SEGMENT";
            oWriter.WriteLine(sText);

            // CONT is 1 for a continuous segment and 0 otherwise.
            var iCont = oSegments[iSegmentIndex].IsContinuous ? 1 : 0;
            sText = "CONT=" + iCont;
            oWriter.WriteLine(sText);

            // The direction type is written as its integer enum value, so the meaning of DIRC
            // follows the enum's numbering.
            var iDir = (int)oSegments[iSegmentIndex].CollationCond.CollationDirCond.Type;
            sText = "DIRC=" + iDir;
            oWriter.WriteLine(sText);

            var dUpper = ContAnaUnitTool.UMtoMMorInch(oSegments[iSegmentIndex].CollationCond.CollationDirCond.Upper);
            sText = "ULMT=" + dUpper.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            var dLower = ContAnaUnitTool.UMtoMMorInch(oSegments[iSegmentIndex].CollationCond.CollationDirCond.Lower);
            sText = "LLMT=" + dLower.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            var dBand =
                ContAnaUnitTool.UMtoMMorInch(oSegments[iSegmentIndex].CollationCond.CollationDirCond.EffectRange);
            sText = "BAND=" + dBand.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat);
            oWriter.WriteLine(sText);

            WriteSegmentPoints(oWriter, oSegments, oPointArray, iSegmentIndex);
        }

        private void WriteSegmentPoints(TextWriter oWriter, List<NominalDataSegment> oSegments,
            PFEvalPointArray2d oPointArray, int iSegmentIndex)
        {
            var sText = "*DATA";
            oWriter.WriteLine(sText);

            // StartIndex and EndIndex are both inclusive. A segment from 10 to 12 writes three
            // lines, for points 10, 11 and 12.
            for (var j = oSegments[iSegmentIndex].StartIndex; j <= oSegments[iSegmentIndex].EndIndex; ++j)
            {
                var dX = ContAnaUnitTool.UMtoMMorInch(oPointArray[j].X);
                var dZ = ContAnaUnitTool.UMtoMMorInch(oPointArray[j].Z);

                // Each line reads "0 X Z dirX dirZ". The leading field is always 0, X and Z are
                // converted, and the evaluation direction components are printed unconverted with
                // the same seven-decimal format.
                sText = "0" + " " +
                        dX.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat) + " " +
                        dZ.ToString(sValueFormat, DecimalSeparator.DefaultNumberFormat) + " " +
                        oPointArray[j].EvalDirection.X.ToString(sVectorFormat, DecimalSeparator.DefaultNumberFormat) +
                        " " +
                        oPointArray[j].EvalDirection.Z.ToString(sVectorFormat, DecimalSeparator.DefaultNumberFormat);
                oWriter.WriteLine(sText);
            }
        }
    }
}
