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
    /// Reads the LINE and ARC entities of the ENTITIES section of an ASCII DXF file, in file order.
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
            Dictionary<int, double> loValues = new Dictionary<int, double>();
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
                else if (lsEntity != null && ((liCode >= 10 && liCode <= 39) || liCode == 40 || liCode == 50 || liCode == 51))
                {
                    double ldValue;
                    if (!double.TryParse(lsValue, NumberStyles.Float, CultureInfo.InvariantCulture, out ldValue))
                    {
                        throw new CadConvertDxfException(E_CadConvertErrorCode.Format, i + 2, "Number expected: " + lsValue);
                    }
                    loValues[liCode] = ldValue;
                }
            }
            AddEntity(lsEntity, loValues, liEntityLine, loElements);
            oProgress(100);
            return loElements;
        }

        private static void AddEntity(string sEntity, Dictionary<int, double> oValues, int iLine, List<CadElement> oElements)
        {
            if (sEntity == "LINE")
            {
                oElements.Add(CadElement.Line(Get(oValues, 10, iLine), Get(oValues, 20, iLine), Value(oValues, 30),
                                              Get(oValues, 11, iLine), Get(oValues, 21, iLine), Value(oValues, 31)));
            }
            else if (sEntity == "ARC")
            {
                oElements.Add(CadElement.Arc(Get(oValues, 10, iLine), Get(oValues, 20, iLine), Value(oValues, 30), Get(oValues, 40, iLine),
                                             Get(oValues, 50, iLine) * Math.PI / 180.0, Get(oValues, 51, iLine) * Math.PI / 180.0));
            }
        }

        private static double Get(Dictionary<int, double> oValues, int iCode, int iLine)
        {
            double ldValue;
            if (!oValues.TryGetValue(iCode, out ldValue))
            {
                throw new CadConvertDxfException(E_CadConvertErrorCode.Format, iLine, "Group code " + iCode + " missing.");
            }
            return ldValue;
        }

        private static double Value(Dictionary<int, double> oValues, int iCode)
        {
            double ldValue;
            return oValues.TryGetValue(iCode, out ldValue) ? ldValue : 0.0;
        }
    }
}
