// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): reads the lines and arcs of an IGES file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main
{
    /// <summary>
    /// Reads the lines (entity 110), circular arcs (100) and linear paths (copious data 106) of a fixed-format
    /// IGES file, in directory order. Transformation matrices are not applied.
    /// </summary>
    internal static class IgesFileReader
    {
        private const string DIRECTORY = "Directory";
        private const string PARAMETER = "Parameter";

        /// <summary>
        /// The lines and arcs of an IGES file; oProgress gets the share read so far (0 to 100).
        /// </summary>
        internal static List<CadElement> Read(string sPath, Action<int> oProgress)
        {
            StringBuilder loGlobal = new StringBuilder();
            List<string> loDirectory = new List<string>();
            Dictionary<int, StringBuilder> loParameters = new Dictionary<int, StringBuilder>();
            Dictionary<int, int> loParameterSeq = new Dictionary<int, int>();
            foreach (string lsRaw in File.ReadAllLines(sPath))
            {
                string lsLine = lsRaw.PadRight(80);
                switch (lsLine[72])
                {
                    case 'G':
                        loGlobal.Append(lsLine.Substring(0, 72));
                        break;
                    case 'D':
                        loDirectory.Add(lsLine);
                        break;
                    case 'P':
                        int liDe = ParseInt(lsLine.Substring(64, 8), PARAMETER, lsLine);
                        if (!loParameters.ContainsKey(liDe))
                        {
                            loParameters[liDe] = new StringBuilder();
                            loParameterSeq[liDe] = ParseInt(lsLine.Substring(73, 7), PARAMETER, lsLine);
                        }
                        loParameters[liDe].Append(lsLine.Substring(0, 64));
                        break;
                }
            }
            char lcDelimiter;
            char lcRecordEnd;
            Delimiters(loGlobal.ToString(), out lcDelimiter, out lcRecordEnd);

            List<CadElement> loElements = new List<CadElement>();
            for (int i = 0; i + 1 < loDirectory.Count; i += 2)
            {
                int liType = ParseInt(loDirectory[i].Substring(0, 8), DIRECTORY, loDirectory[i]);
                int liSeq = ParseInt(loDirectory[i].Substring(73, 7), DIRECTORY, loDirectory[i]);
                StringBuilder loText;
                if ((liType == 100 || liType == 110 || liType == 106) && loParameters.TryGetValue(liSeq, out loText))
                {
                    string lsRecord = loText.ToString();
                    int liEnd = lsRecord.IndexOf(lcRecordEnd);
                    string[] lsFields = (liEnd >= 0 ? lsRecord.Substring(0, liEnd) : lsRecord).Split(lcDelimiter);
                    AddEntity(liType, lsFields, loParameterSeq[liSeq], loElements);
                }
                oProgress((int)(100L * i / loDirectory.Count));
            }
            oProgress(100);
            return loElements;
        }

        private static void AddEntity(int iType, string[] sFields, int iSeq, List<CadElement> oElements)
        {
            Func<int, double> loValue = iIndex => ParseDouble(sFields, iIndex, iSeq);
            if (iType == 110)
            {
                oElements.Add(CadElement.Line(loValue(1), loValue(2), loValue(3), loValue(4), loValue(5), loValue(6)));
            }
            else if (iType == 100)
            {
                double ldCx = loValue(2);
                double ldCy = loValue(3);
                double ldSx = loValue(4) - ldCx;
                double ldSy = loValue(5) - ldCy;
                oElements.Add(CadElement.Arc(ldCx, ldCy, loValue(1), Math.Sqrt(ldSx * ldSx + ldSy * ldSy),
                                             Math.Atan2(ldSy, ldSx), Math.Atan2(loValue(7) - ldCy, loValue(6) - ldCx)));
            }
            else
            {
                // Copious data: IP 1 gives (x, y) pairs on a common z, IP 2 gives (x, y, z) triples.
                int liIp = (int)loValue(1);
                int liCount = (int)loValue(2);
                int liFirst = liIp == 1 ? 4 : 3;
                int liStep = liIp == 1 ? 2 : 3;
                for (int i = 1; i < liCount; i++)
                {
                    int liA = liFirst + (i - 1) * liStep;
                    int liB = liFirst + i * liStep;
                    oElements.Add(CadElement.Line(loValue(liA), loValue(liA + 1), liIp == 1 ? loValue(3) : loValue(liA + 2),
                                                  loValue(liB), loValue(liB + 1), liIp == 1 ? loValue(3) : loValue(liB + 2)));
                }
            }
        }

        /// <summary>
        /// The parameter and record delimiters named at the start of the global section (default ',' and ';').
        /// </summary>
        private static void Delimiters(string sGlobal, out char cDelimiter, out char cRecordEnd)
        {
            cDelimiter = ',';
            cRecordEnd = ';';
            if (sGlobal.StartsWith("1H", StringComparison.Ordinal) && sGlobal.Length > 2)
            {
                cDelimiter = sGlobal[2];
                string lsRest = sGlobal.Substring(4);
                if (lsRest.StartsWith("1H", StringComparison.Ordinal) && lsRest.Length > 2)
                {
                    cRecordEnd = lsRest[2];
                }
            }
        }

        private static int ParseInt(string sText, string sSection, string sLine)
        {
            int liValue;
            if (!int.TryParse(sText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out liValue))
            {
                int liSeq;
                int.TryParse(sLine.Substring(73, 7).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out liSeq);
                throw new CadConvertIgesException(E_CadConvertErrorCode.Format, sSection, liSeq, "Integer expected: " + sText);
            }
            return liValue;
        }

        private static double ParseDouble(string[] sFields, int iIndex, int iSeq)
        {
            double ldValue;
            if (iIndex >= sFields.Length
                || !double.TryParse(sFields[iIndex].Trim().Replace('D', 'E').Replace('d', 'e'), NumberStyles.Float, CultureInfo.InvariantCulture, out ldValue))
            {
                throw new CadConvertIgesException(E_CadConvertErrorCode.Format, PARAMETER, iSeq, "Number expected at parameter " + iIndex + ".");
            }
            return ldValue;
        }
    }
}
