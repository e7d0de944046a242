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
    /// Reads the lines (entity 110), circular arcs (100), linear paths (copious data 106) and B-splines (126, as
    /// short lines) of a fixed-format IGES file, in directory order. Transformation matrices are not applied.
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
                if ((liType == 100 || liType == 110 || liType == 106 || liType == 126) && loParameters.TryGetValue(liSeq, out loText))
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
            else if (iType == 126)
            {
                AddSpline(loValue, oElements);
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
        /// A rational B-spline (entity 126) as lines: between its control points when of degree 1, else between
        /// points evaluated at even steps of its parameter.
        /// </summary>
        private static void AddSpline(Func<int, double> oValue, List<CadElement> oElements)
        {
            int liK = (int)oValue(1);
            int liDegree = (int)oValue(2);
            int liKnots = liK + liDegree + 2;
            double[] ldKnots = new double[liKnots];
            double[][] ldPoints = new double[liK + 1][];
            for (int i = 0; i < liKnots; i++)
            {
                ldKnots[i] = oValue(7 + i);
            }
            for (int i = 0; i <= liK; i++)
            {
                int liAt = 7 + liKnots + liK + 1 + 3 * i;
                ldPoints[i] = new double[] { oValue(liAt), oValue(liAt + 1), oValue(liAt + 2), oValue(7 + liKnots + i) };
            }
            double ldStart = oValue(7 + liKnots + 4 * (liK + 1));
            double ldEnd = oValue(8 + liKnots + 4 * (liK + 1));
            int liParts = liDegree == 1 ? liK : 16 * (liK + 1);
            double[] loLast = null;
            for (int i = 0; i <= liParts; i++)
            {
                double[] loPoint = liDegree == 1 ? ldPoints[i] : DeBoor(ldKnots, ldPoints, liDegree, ldStart + (ldEnd - ldStart) * i / liParts);
                if (loLast != null)
                {
                    oElements.Add(CadElement.Line(loLast[0], loLast[1], loLast[2], loPoint[0], loPoint[1], loPoint[2]));
                }
                loLast = loPoint;
            }
        }

        /// <summary>
        /// The point of a rational B-spline (control points x, y, z, weight) at a parameter, by de Boor's algorithm.
        /// </summary>
        private static double[] DeBoor(double[] dKnots, double[][] dPoints, int iDegree, double dU)
        {
            int liSpan = iDegree;
            while (liSpan < dPoints.Length - 1 && dU >= dKnots[liSpan + 1])
            {
                liSpan++;
            }
            double[][] ldD = new double[iDegree + 1][];
            for (int j = 0; j <= iDegree; j++)
            {
                double[] loP = dPoints[j + liSpan - iDegree];
                ldD[j] = new double[] { loP[0] * loP[3], loP[1] * loP[3], loP[2] * loP[3], loP[3] };
            }
            for (int r = 1; r <= iDegree; r++)
            {
                for (int j = iDegree; j >= r; j--)
                {
                    double ldSpan = dKnots[j + 1 + liSpan - r] - dKnots[j + liSpan - iDegree];
                    double ldAlpha = ldSpan > 0.0 ? (dU - dKnots[j + liSpan - iDegree]) / ldSpan : 0.0;
                    for (int c = 0; c < 4; c++)
                    {
                        ldD[j][c] = (1.0 - ldAlpha) * ldD[j - 1][c] + ldAlpha * ldD[j][c];
                    }
                }
            }
            double ldW = ldD[iDegree][3];
            return new double[] { ldD[iDegree][0] / ldW, ldD[iDegree][1] / ldW, ldD[iDegree][2] / ldW };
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
