// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;

namespace Brasanor.Selrazo.Tims.Document.Statistics.StatisticsContAna
{
    /// <summary>
    /// Characteristics of a statistics export, in order
    /// </summary>
    public class CharacteristicData
    {
        /// <summary>Characteristics</summary>
        public List<CharacteristicItem> List { get; } = new List<CharacteristicItem>();

        /// <summary>Adds a characteristic</summary>
        public void AddForCharacteristicData(QDasParamItem oQDasParamItem, string sName, string sDigit, string sNominal, string sLowerTolerance,
            string sUpperTolerance, string sLowerToleranceType, string sUpperToleranceType, string sUnit, bool tIsRemoveIndex)
        {
            List.Add(new CharacteristicItem
            {
                QDasParamItem = oQDasParamItem, Name = sName, Digit = sDigit, Nominal = sNominal, LowerTolerance = sLowerTolerance,
                UpperTolerance = sUpperTolerance, LowerToleranceType = sLowerToleranceType, UpperToleranceType = sUpperToleranceType,
                Unit = sUnit, IsRemoveIndex = tIsRemoveIndex
            });
        }

        /// <summary>Text of a lower tolerance type</summary>
        public static string LowerToleranceTypeString(E_LowerToleranceType eType)
        {
            return eType.ToString();
        }

        /// <summary>Text of an upper tolerance type</summary>
        public static string UpperToleranceTypeString(E_UpperToleranceType eType)
        {
            return eType.ToString();
        }
    }

    /// <summary>
    /// One characteristic of a statistics export
    /// </summary>
    public class CharacteristicItem
    {
        /// <summary>Q-DAS setting of the parameter</summary>
        public QDasParamItem QDasParamItem { get; set; }
        /// <summary>Name</summary>
        public string Name { get; set; }
        /// <summary>Digits</summary>
        public string Digit { get; set; }
        /// <summary>Nominal value</summary>
        public string Nominal { get; set; }
        /// <summary>Lower tolerance</summary>
        public string LowerTolerance { get; set; }
        /// <summary>Upper tolerance</summary>
        public string UpperTolerance { get; set; }
        /// <summary>Lower tolerance type</summary>
        public string LowerToleranceType { get; set; }
        /// <summary>Upper tolerance type</summary>
        public string UpperToleranceType { get; set; }
        /// <summary>Unit</summary>
        public string Unit { get; set; }
        /// <summary>Whether the index is removed</summary>
        public bool IsRemoveIndex { get; set; }
    }
}
