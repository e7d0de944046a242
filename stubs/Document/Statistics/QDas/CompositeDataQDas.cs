// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas
{
    /// <summary>
    /// Q-DAS export part of composite data
    /// </summary>
    public class CompositeDataQDas
    {
        /// <summary>Whether parts data is exported</summary>
        public bool IsOutputPartsData { get; set; }
        /// <summary>Whether characteristic and value data is exported</summary>
        public bool IsOutputCharacteristicDataAndValueData { get; set; }
        /// <summary>Measuring length</summary>
        public string MeasLength { get; set; } = "";
        /// <summary>Lower tolerance type</summary>
        public E_LowerToleranceType LowerToleranceType { get; set; }
        /// <summary>Upper tolerance type</summary>
        public E_UpperToleranceType UpperToleranceType { get; set; }
        /// <summary>Whether the index is removed</summary>
        public bool RemoveIndex { get; set; }
        /// <summary>Parameter name</summary>
        public string ParamName { get; set; } = "";
        /// <summary>Digits</summary>
        public string Digit { get; set; } = "";
        /// <summary>Nominal value</summary>
        public string Nominal { get; set; } = "";
        /// <summary>Lower tolerance</summary>
        public string LowerTolerance { get; set; } = "";
        /// <summary>Upper tolerance</summary>
        public string UpperTolerance { get; set; } = "";
        /// <summary>Unit</summary>
        public string Unit { get; set; } = "";
        /// <summary>Actual value</summary>
        public string Actual { get; set; } = "";
        /// <summary>K-field values to export</summary>
        public System.Collections.Generic.List<QDasOutputSetting.QDasKeyValueItem> QDasKeyValueItemList { get; } = new System.Collections.Generic.List<QDasOutputSetting.QDasKeyValueItem>();
    }
}
