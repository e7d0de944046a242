// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): reads the lines and arcs of an ASCII DXF file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main
{
    /// <summary>
    /// Reads the LINE, ARC and CIRCLE entities, and the straight and bulged segments of LWPOLYLINE entities, of the
    /// ENTITIES section of an ASCII DXF file, in file order.
    /// </summary>
    internal static class DxfFileReader
    {
        /// <summary>
        /// The lines and arcs of a DXF file; oProgress gets the share read so far (0 to 100).
        /// </summary>
        internal static List<CadElement> Read(string sPath, Action<int> oProgress)
        {
            string[] lsLines = File.ReadAllLines(sPath);
            List<CadElement> loElements = new List<CadElement>();
            bool ltInEntities = false;
            string lsEntity = null;
            int liEntityLine = 0;
            List<KeyValuePair<int, double>> loValues = new List<KeyValuePair<int, double>>();
            for (int i = 0; i + 1 < lsLines.Length; i += 2)
            {
                int liCode;
                if (!int.TryParse(lsLines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out liCode))
                {
                    throw new CadConvertDxfException(E_CadConvertErrorCode.Format, i + 1, "Group code expected: " + lsLines[i]);
                }
                string lsValue = lsLines[i + 1].Trim();
                if (liCode == 0)
                {
                    // A new entity ends the one being collected.
                    AddEntity(lsEntity, loValues, liEntityLine, loElements);
                    lsEntity = ltInEntities ? lsValue : null;
                    liEntityLine = i + 1;
                    loValues.Clear();
                    if (lsValue == "ENDSEC" || lsValue == "EOF")
                    {
                        ltInEntities = false;
                    }
                    oProgress((int)(100L * i / lsLines.Length));
                }
                else if (liCode == 2 && lsValue == "ENTITIES")
                {
                    ltInEntities = true;
                }
                else if (lsEntity != null && ((liCode >= 10 && liCode <= 42) || liCode == 50 || liCode == 51 || liCode == 70))
                {
                    double ldValue;
                    if (!double.TryParse(lsValue, NumberStyles.Float, CultureInfo.InvariantCulture, out ldValue))
                    {
                        throw new CadConvertDxfException(E_CadConvertErrorCode.Format, i + 2, "Number expected: " + lsValue);
                    }
                    loValues.Add(new KeyValuePair<int, double>(liCode, ldValue));
                }
            }
            AddEntity(lsEntity, loValues, liEntityLine, loElements);
            oProgress(100);
            return loElements;
        }

        private static void AddEntity(string sEntity, List<KeyValuePair<int, double>> oValues, int iLine, List<CadElement> oElements)
        {
            Func<int, double> loGet = iCode => Get(oValues, iCode, iLine);
            switch (sEntity)
            {
                case "LINE":
                    oElements.Add(CadElement.Line(loGet(10), loGet(20), Value(oValues, 30), loGet(11), loGet(21), Value(oValues, 31)));
                    break;
                case "ARC":
                    oElements.Add(CadElement.Arc(loGet(10), loGet(20), Value(oValues, 30), loGet(40), loGet(50) * Math.PI / 180.0, loGet(51) * Math.PI / 180.0));
                    break;
                case "CIRCLE":
                    oElements.Add(CadElement.Arc(loGet(10), loGet(20), Value(oValues, 30), loGet(40), 0.0, 2.0 * Math.PI));
                    break;
                case "LWPOLYLINE":
                    AddPolyline(oValues, oElements);
                    break;
            }
        }

        /// <summary>
        /// The segments of a light-weight polyline: a line, or an arc where the start vertex has a bulge
        /// (tangent of a quarter of the included angle, positive counter-clockwise).
        /// </summary>
        private static void AddPolyline(List<KeyValuePair<int, double>> oValues, List<CadElement> oElements)
        {
            List<double[]> loVertices = new List<double[]>();
            foreach (KeyValuePair<int, double> loPair in oValues)
            {
                if (loPair.Key == 10)
                {
                    loVertices.Add(new double[] { loPair.Value, 0.0, 0.0 });
                }
                else if (loVertices.Count > 0 && (loPair.Key == 20 || loPair.Key == 42))
                {
                    loVertices[loVertices.Count - 1][loPair.Key == 20 ? 1 : 2] = loPair.Value;
                }
            }
            double ldZ = Value(oValues, 38);
            int liCount = ((int)Value(oValues, 70) & 1) == 1 ? loVertices.Count : loVertices.Count - 1;
            for (int i = 0; i < liCount; i++)
            {
                double[] loA = loVertices[i];
                double[] loB = loVertices[(i + 1) % loVertices.Count];
                if (Math.Abs(loA[2]) < 1e-12)
                {
                    oElements.Add(CadElement.Line(loA[0], loA[1], ldZ, loB[0], loB[1], ldZ));
                    continue;
                }
                double ldAngle = 4.0 * Math.Atan(loA[2]);
                double ldChordX = loB[0] - loA[0];
                double ldChordY = loB[1] - loA[1];
                double ldHalf = Math.Sqrt(ldChordX * ldChordX + ldChordY * ldChordY) / 2.0;
                double ldRadius = ldHalf / Math.Sin(Math.Abs(ldAngle) / 2.0);
                // The centre lies off the chord's middle, to the left for a counter-clockwise arc.
                double ldOffset = ldHalf / Math.Tan(ldAngle / 2.0) / (2.0 * ldHalf);
                double ldCx = (loA[0] + loB[0]) / 2.0 - ldChordY * ldOffset;
                double ldCy = (loA[1] + loB[1]) / 2.0 + ldChordX * ldOffset;
                double ldStart = Math.Atan2(loA[1] - ldCy, loA[0] - ldCx);
                double ldEnd = Math.Atan2(loB[1] - ldCy, loB[0] - ldCx);
                oElements.Add(ldAngle > 0.0 ? CadElement.Arc(ldCx, ldCy, ldZ, ldRadius, ldStart, ldEnd)
                                            : CadElement.Arc(ldCx, ldCy, ldZ, ldRadius, ldEnd, ldStart).Reverse());
            }
        }

        private static double Get(List<KeyValuePair<int, double>> oValues, int iCode, int iLine)
        {
            int liIndex = oValues.FindIndex(o => o.Key == iCode);
            if (liIndex < 0)
            {
                throw new CadConvertDxfException(E_CadConvertErrorCode.Format, iLine, "Group code " + iCode + " missing.");
            }
            return oValues[liIndex].Value;
        }

        private static double Value(List<KeyValuePair<int, double>> oValues, int iCode)
        {
            int liIndex = oValues.FindIndex(o => o.Key == iCode);
            return liIndex < 0 ? 0.0 : oValues[liIndex].Value;
        }
    }
}
