/*
 * Parses the point lines of one NOM data block into evaluation points. Add is called once per line
 * and keeps only lines whose first field is "0". Count and Point then read the collected points
 * back in insertion order.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData.Data
{
    /// <summary>
    /// Nomファイルのポイントデータパーサ
    /// </summary>
    class PointDataParser
    {
        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="sString">解析対象の文字列</param>
        /// <param name="oUnitChange">単位系変換ファイル</param>
        public void Add(string sString, IFileImportUnitChanger oUnitChange)
        {
            string sTrim = sString.Trim();
            if (sTrim.Length == 0)
            {
                return;
            }

            // The untrimmed line is split on spaces and tabs with empty entries dropped, so a run
            // of separators counts as one. Exactly five fields are required, otherwise E0121200 is
            // raised.
            string[] oStringSplit = sString.Split(chSeparator, StringSplitOptions.RemoveEmptyEntries);
            const int iSubstringCount = 5;
            if (oStringSplit.Length != iSubstringCount)
            {
                throw new TimsErrorException("E0121200");
            }

            string sEdgePoint = "0";
            // Because empty fields were removed, this test passes only when the first field is
            // exactly "0"; a line such as "1 1.0 2.0 0 1" is skipped without error.
            if (!sEdgePoint.Contains(oStringSplit[0]))
            {
                return;
            }

            double[] dValues = new double[4];
            for (int ii = 1; ii < iSubstringCount; ++ii)
            {
                if (!double.TryParse(oStringSplit[ii], NumberStyles.Any, DecimalSeparator.DefaultNumberFormat, out dValues[ii - 1]))
                {
                    throw new TimsErrorException("E0121200");
                }
                // All four values, both position and direction, pass through the unit changer.
                dValues[ii - 1] = oUnitChange.UnitChange(dValues[ii - 1]);
            }

            // A zero direction cannot be normalized, so it raises E0121201. Otherwise Normalize
            // scales the direction to length 1; for example, a converted direction of (3,4)
            // becomes (0.6,0.8).
            if (dValues[2] == 0 && dValues[3] == 0)
            {
                throw new TimsErrorException("E0121201");
            }
            PFEvalPoint2d oPoint = new PFEvalPoint2d(dValues[0], dValues[1], new Vector2d(dValues[2], dValues[3]));
            oPoint.RWEvalDirection.Normalize();
            moValues.Add(oPoint);
        }

        /// <summary>
        /// 格納点数を取得する
        /// </summary>
        public int Count
        {
            get { return moValues.Count; }
        }

        /// <summary>
        /// 格納点数を取得する
        /// </summary>
        public IRPFEvalPoint2d Point(int iIndex)
        {
            return moValues[iIndex];
        }

        //分割文字の指定
        static char[] chSeparator = new char[] { ' ', '\t' };

        //取得値
        List<IRPFEvalPoint2d> moValues = new List<IRPFEvalPoint2d>();
    }
}
