/*
 * Holds the KEY=VALUE lines of one block of a NOM file and reads typed values from them. Add fills
 * the dictionary from a range of lines, and the getters then look up keys. The required getters
 * throw TimsErrorException when a key is missing or its value is invalid, while the optional
 * getters fall back to a default. Keys are compared case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData.Data
{
    /// <summary>
    /// ファイルから読み込んだ辞書
    /// </summary>
    class NomFileDictionaryData
    {
        /// <summary>
        /// 辞書初期化
        /// </summary>
        /// <param name="oStrings"></param>
        /// <param name="iStartPosition"></param>
        /// <param name="iEndPosition"></param>
        public void Add(string[] oStrings, long iStartPosition, long iEndPosition)
        {
            // Lines from iStartPosition up to but not including iEndPosition are read; if the end
            // is not past the start, nothing is added.
            char[] oSeparator = new char[1];
            oSeparator[0] = '=';
            for (long ii = iStartPosition; ii < iEndPosition; ++ii)
            {
                string sData = oStrings[ii].Trim();
                if (sData.Length == 0)
                {
                    continue;
                }

                // Splitting at the first '=' only keeps any later '=' in the value, so "A=1=2"
                // gives key A and value "1=2". A line without '=', or one with an empty key like
                // "=5", raises E0121200.
                string[] oNames = sData.Split(oSeparator, 2);

                if (oNames.Length != 2)
                {
                    throw new TimsErrorException("E0121200");
                }
                oNames[0] = oNames[0].Trim();
                oNames[1] = oNames[1].Trim();

                if (oNames[0].Length == 0)
                {
                   throw new TimsErrorException("E0121200");
                }

                    ////応急処置：
                    ////2012年8月29日
                    ////技術から半導体形状誤差の名目値作成ファイルで重複する名称をいくつか
                    ////もらったので、重複するキーが存在する場合は後から読み取ったものを辞書に格納するように変更
                if (moDictionary.ContainsKey(oNames[0]))
                {
                    moDictionary.Remove(oNames[0]);
                }

                moDictionary.Add(oNames[0], oNames[1]);
            }
        }

        /// <summary>
        /// This is the required lookup: a missing key raises E0121200. The typed getters below call
        /// it, so they raise the same code for missing keys.
        /// </summary>
        public string GetString(string sName)
        {
            if (moDictionary.ContainsKey(sName))
            {
                return moDictionary[sName];
            }
            else
            {
                throw new TimsErrorException("E0121200");
            }
        }

        /// <summary>
        /// This is the optional lookup: a missing key yields an empty string instead of an error.
        /// </summary>
        public string GetStringOptionData(string sName)
        {
            if (moDictionary.ContainsKey(sName))
            {
                return moDictionary[sName];
            }
            else
            {
                return string.Empty;
            }
        }

        public bool CheckStringOptionData(string sName)
        {
            if (moDictionary.ContainsKey(sName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The value is parsed with int.TryParse in its default integer style and the current
        /// culture, so text such as "1.5" or "abc" raises E0121201.
        /// </summary>
        public int GetInt(string sName)
        {
            string sData = GetString(sName);
            int iValue;
            if (int.TryParse(sData, out iValue))
            {
                return iValue;
            }
            else
            {
                throw new TimsErrorException("E0121201");
            }
        }

        /// <summary>
        /// The value is parsed with NumberStyles.Any and DecimalSeparator.DefaultNumberFormat, so
        /// signs, exponents and thousands separators are accepted; unparsable text raises E0121201.
        /// </summary>
        public double GetDouble(string sName)
        {
            string sData = GetString(sName);
            const NumberStyles oNumStyle = NumberStyles.Any;
            IFormatProvider oFormat = DecimalSeparator.DefaultNumberFormat;
            double dValue;

            if (double.TryParse(sData, oNumStyle, oFormat, out dValue))
            {
                return dValue;
            }
            else
            {
                throw new TimsErrorException("E0121201");
            }
        }

        /// <summary>
        /// Date and time are returned as the raw text, with no format check.
        /// </summary>
        public string GetDate(string sName)
        {
            return GetString(sName);
        }

        public string GetTime(string sName)
        {
            return GetString(sName);
        }

        /// <summary>
        /// Only 0 and 1 are accepted: 0 gives false and 1 gives true. Values such as 2 or -1 raise
        /// E0121202, and non-integer text raises E0121201 through GetInt.
        /// </summary>
        public bool GetBool(string sName)
        {
            int iValue = GetInt(sName);
            if (iValue < 0 || iValue > 1)
            {
                throw new TimsErrorException("E0121202");
            }

            if (iValue == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 無条件で通過するチェック条件では使用できない
        /// SEGMENT、HEADには使用できない
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public bool GetBoolDefaultTrue(string sName)
        {
            // A missing key means true, but a key that is present must still hold 0 or 1.
            if (!moDictionary.ContainsKey(sName))
            {
               return true;
            }

            return GetBool(sName);
        }

        /// <summary>
        /// 辞書
        /// </summary>
        Dictionary<string, string> moDictionary = new Dictionary<string, string>();
    }
}
