// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CadConvert.Common;
using static Brasanor.Selrazo.CadConvert.CadFileWriter.Main.WriterException;

namespace Brasanor.Selrazo.CadConvert.CadFileWriter.Main
{
    /// <summary>
    /// Writes point runs (X, Z as the file's x, y) to a DXF file as lines, or to an IGES file as linear paths
    /// (copious data 106, form 11) or as degree-1 B-splines through the points (entity 126).
    /// </summary>
    public partial class CreateCadFile
    {
        #region Fields

        private readonly string msPath;
        private readonly Encoding moEncoding;
        private readonly List<List<double[]>> moRuns = new List<List<double[]>>();

        #endregion

        #region Constructors

        /// <summary>
        /// A writer for a file path and text encoding.
        /// </summary>
        public CreateCadFile(string sPath, Encoding oEncoding)
        {
            this.msPath = sPath;
            this.moEncoding = oEncoding ?? Encoding.ASCII;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a run of points; each run becomes one path.
        /// </summary>
        public void AddPointData(IRPointArray2d oPoints)
        {
            List<double[]> loRun = new List<double[]>();
            for (int i = 0; i < oPoints.Length(); i++)
            {
                loRun.Add(new double[] { oPoints[i].X, oPoints[i].Z });
            }
            this.moRuns.Add(loRun);
        }

        /// <summary>
        /// Writes the runs as DXF LINE entities between consecutive points.
        /// </summary>
        public void CreateCadFileTypeDxf()
        {
            StringBuilder loText = new StringBuilder();
            loText.Append("0\nSECTION\n2\nENTITIES\n");
            foreach (List<double[]> loRun in this.Runs(true))
            {
                for (int i = 1; i < loRun.Count; i++)
                {
                    loText.Append("0\nLINE\n8\n0\n")
                          .Append("10\n").Append(Number(loRun[i - 1][0])).Append("\n20\n").Append(Number(loRun[i - 1][1])).Append("\n30\n0.0\n")
                          .Append("11\n").Append(Number(loRun[i][0])).Append("\n21\n").Append(Number(loRun[i][1])).Append("\n31\n0.0\n");
                }
            }
            loText.Append("0\nENDSEC\n0\nEOF\n");
            this.Write(loText.ToString(), true);
        }

        /// <summary>
        /// Writes the runs as IGES linear paths (copious data, entity 106 form 11).
        /// </summary>
        public void CreateCadFileTypeIgesString()
        {
            this.WriteIges(106, 11, loRun =>
            {
                List<string> loFields = new List<string> { "106", "1", loRun.Count.ToString(CultureInfo.InvariantCulture), "0.0" };
                foreach (double[] loPoint in loRun)
                {
                    loFields.Add(Number(loPoint[0]));
                    loFields.Add(Number(loPoint[1]));
                }
                return loFields;
            });
        }

        /// <summary>
        /// Writes the runs as IGES degree-1 B-splines (entity 126) whose control points are the points.
        /// </summary>
        public void CreateCadFileTypeIgesSpline()
        {
            this.WriteIges(126, 0, loRun =>
            {
                int liLast = loRun.Count - 1;
                List<string> loFields = new List<string> { "126", liLast.ToString(CultureInfo.InvariantCulture), "1", "1", "0", "1", "0" };
                // Clamped knots 0, 0, 1, ..., n-1, n-1 for n control points.
                loFields.Add("0.0");
                for (int i = 0; i <= liLast; i++)
                {
                    loFields.Add(Number(i));
                }
                loFields.Add(Number(liLast));
                for (int i = 0; i <= liLast; i++)
                {
                    loFields.Add("1.0");
                }
                foreach (double[] loPoint in loRun)
                {
                    loFields.AddRange(new[] { Number(loPoint[0]), Number(loPoint[1]), "0.0" });
                }
                loFields.AddRange(new[] { "0.0", Number(liLast), "0.0", "0.0", "1.0" });
                return loFields;
            });
        }

        #endregion

        #region IGES

        /// <summary>
        /// Writes an IGES file with one entity per run, its parameters made by oParameters.
        /// </summary>
        private void WriteIges(int iType, int iForm, Func<List<double[]>, List<string>> oParameters)
        {
            List<string> loStart = new List<string> { "ContAna CAD output" };
            string lsName = Path.GetFileName(this.msPath);
            string lsNow = DateTime.Now.ToString("yyyyMMdd.HHmmss", CultureInfo.InvariantCulture);
            List<string> loGlobal = Wrap(new List<string>
            {
                "1H,", "1H;", Hollerith("ContAna"), Hollerith(lsName), Hollerith("ContAna"), Hollerith("1.0"), "32", "38", "6", "308", "15",
                Hollerith("ContAna"), "1.0", "2", Hollerith("MM"), "1", "1.0", Hollerith(lsNow), "1.0E-6", "0.0", "", "", "11", "0", Hollerith(lsNow)
            }, 72, null);
            List<string> loDirectory = new List<string>();
            List<string> loParameter = new List<string>();
            foreach (List<double[]> loRun in this.Runs(false))
            {
                int liDe = loDirectory.Count + 1;
                List<string> loLines = Wrap(oParameters(loRun), 64, liDe);
                loDirectory.Add(Fields(iType, loParameter.Count + 1, 0, 0, 0, 0, 0, 0) + "00000000");
                loDirectory.Add(Fields(iType, 0, 0, loLines.Count, iForm, 0, 0, 0, 0));
                loParameter.AddRange(loLines);
            }
            StringBuilder loText = new StringBuilder();
            Append(loText, loStart, 'S');
            Append(loText, loGlobal, 'G');
            Append(loText, loDirectory, 'D');
            Append(loText, loParameter, 'P');
            Append(loText, new List<string> { string.Format(CultureInfo.InvariantCulture, "S{0,7}G{1,7}D{2,7}P{3,7}", loStart.Count, loGlobal.Count, loDirectory.Count, loParameter.Count) }, 'T');
            this.Write(loText.ToString(), false);
        }

        /// <summary>
        /// Joins fields with ',' ending with ';' into lines of at most iWidth characters (breaking between fields);
        /// with a directory pointer, each line carries it in columns 66 to 72.
        /// </summary>
        private static List<string> Wrap(List<string> oFields, int iWidth, int? iDirectory)
        {
            List<string> loLines = new List<string>();
            StringBuilder loLine = new StringBuilder();
            for (int i = 0; i < oFields.Count; i++)
            {
                string lsField = oFields[i] + (i == oFields.Count - 1 ? ";" : ",");
                if (loLine.Length + lsField.Length > iWidth)
                {
                    loLines.Add(loLine.ToString());
                    loLine.Clear();
                }
                loLine.Append(lsField);
            }
            loLines.Add(loLine.ToString());
            if (iDirectory.HasValue)
            {
                for (int i = 0; i < loLines.Count; i++)
                {
                    loLines[i] = loLines[i].PadRight(65) + iDirectory.Value.ToString(CultureInfo.InvariantCulture).PadLeft(7);
                }
            }
            return loLines;
        }

        /// <summary>Eight-column integer fields of a directory line.</summary>
        private static string Fields(params int[] iValues)
        {
            StringBuilder loLine = new StringBuilder();
            foreach (int liValue in iValues)
            {
                loLine.Append(liValue.ToString(CultureInfo.InvariantCulture).PadLeft(8));
            }
            return loLine.ToString();
        }

        /// <summary>Adds lines of a section: columns 1 to 72, the section letter, the 7-column sequence number.</summary>
        private static void Append(StringBuilder oText, List<string> oLines, char cSection)
        {
            for (int i = 0; i < oLines.Count; i++)
            {
                oText.Append(oLines[i].PadRight(72)).Append(cSection).Append((i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(7)).Append("\r\n");
            }
        }

        private static string Hollerith(string sText)
        {
            return sText.Length.ToString(CultureInfo.InvariantCulture) + "H" + sText;
        }

        #endregion

        #region Common

        /// <summary>
        /// The runs to write; fewer than two points in all is an error of the file type.
        /// </summary>
        private List<List<double[]>> Runs(bool tDxf)
        {
            List<List<double[]>> loRuns = this.moRuns.FindAll(o => o.Count >= 2);
            if (loRuns.Count == 0)
            {
                throw Failure(E_CadConvertErrorCode.NoPoint, "No run of two or more points to write.", null, tDxf);
            }
            return loRuns;
        }

        private void Write(string sText, bool tDxf)
        {
            try
            {
                File.WriteAllText(this.msPath, sText, this.moEncoding);
            }
            catch (Exception oEx) when (oEx is IOException || oEx is UnauthorizedAccessException || oEx is ArgumentException || oEx is NotSupportedException)
            {
                throw Failure(E_CadConvertErrorCode.FileAccess, oEx.Message, oEx, tDxf);
            }
        }

        private static Exception Failure(E_CadConvertErrorCode eErrorCode, string sMessage, Exception oInner, bool tDxf)
        {
            return tDxf ? (Exception)new CreateCadFileDxfException(eErrorCode, sMessage, oInner) : new CreateCadFileIgesException(eErrorCode, sMessage, oInner);
        }

        /// <summary>A real number with a decimal point, invariant culture.</summary>
        private static string Number(double dValue)
        {
            string lsText = dValue.ToString("R", CultureInfo.InvariantCulture);
            return lsText.IndexOf('.') >= 0 || lsText.IndexOf('E') >= 0 ? lsText : lsText + ".0";
        }

        #endregion
    }
}
