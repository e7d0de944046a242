// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition
{
    /// <summary>
    /// Q-DAS K-field definitions by key
    /// </summary>
    public class KfieldDefinitionInfo
    {
        /// <summary>K-field items by key</summary>
        public Dictionary<string, KfieldItem> GetKfieldItem { get; } = new Dictionary<string, KfieldItem>();

        /// <summary>Constructor: the public Q-DAS ASCII fields that the module's Q-DAS settings name</summary>
        public KfieldDefinitionInfo()
        {
            Add("K2002", "Characteristic description", "A", 80);
            Add("K2003", "Characteristic abbreviation", "A", 20);
        }

        /// <summary>Adds a field that every measurement type may set</summary>
        private void Add(string sKey, string sDescription, string sTyp, int nLength)
        {
            KfieldItem oItem = new KfieldItem { FieldDescription = sDescription, Typ = sTyp, Length = nLength };
            foreach (MeasurementType eType in System.Enum.GetValues(typeof(MeasurementType))) oItem.IsSelectQDasSetting[eType] = EnableOrDisable.Enable;
            GetKfieldItem.Add(sKey, oItem);
        }
    }

    /// <summary>
    /// Definition of one K-field
    /// </summary>
    public class KfieldItem
    {
        /// <summary>Description</summary>
        public string FieldDescription { get; set; } = "";
        /// <summary>Type text</summary>
        public string Typ { get; set; } = "";
        /// <summary>Most characters</summary>
        public int Length { get; set; }
        /// <summary>Whether deleted</summary>
        public bool IsDelete { get; set; }
        /// <summary>Setting state by measurement type</summary>
        public Dictionary<MeasurementType, EnableOrDisable> IsSelectQDasSetting { get; } = new Dictionary<MeasurementType, EnableOrDisable>();
        /// <summary>Values to choose from</summary>
        public KfieldSelectValue SelectValue { get; } = new KfieldSelectValue();
    }

    /// <summary>
    /// Values to choose from for a K-field
    /// </summary>
    public class KfieldSelectValue
    {
        /// <summary>Texts shown</summary>
        public List<string> SelectionValueDisplay { get; } = new List<string>();
    }

    /// <summary>
    /// Setting state of a K-field
    /// </summary>
    public enum EnableOrDisable
    {
        /// <summary>Editable</summary>
        Enable,
        /// <summary>Shown read only</summary>
        SelectReadOnly,
        /// <summary>Hidden</summary>
        Invisible
    }

    /// <summary>
    /// Holder of the K-field definitions
    /// </summary>
    public class KfieldDefinitionManager
    {
        /// <summary>Instance</summary>
        public static KfieldDefinitionManager GetInstance { get; } = new KfieldDefinitionManager();
        /// <summary>Definitions</summary>
        public KfieldDefinitionInfo KfieldDefine { get; set; } = new KfieldDefinitionInfo();
    }
}
