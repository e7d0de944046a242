// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Manager;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Form data held by the document
    /// </summary>
    public interface IFormData
    {
        /// <summary>Analysis form data type</summary>
        E_AnalysisFormDataType AnalysisFormDataType { get; }
        /// <summary>Data condition</summary>
        E_DataCondition DataCondition { get; }
        /// <summary>Data type</summary>
        E_DataType DataType { get; }
        /// <summary>Form data kind</summary>
        E_FormData FormData { get; }
        /// <summary>Name shown in errors</summary>
        string DisplayNameForError { get; }
        /// <summary>Name shown in the tree</summary>
        string DisplayNameForTree { get; set; }
        /// <summary>Document link key (-1: none)</summary>
        int DocumentLinkKey { get; }
        /// <summary>Icon</summary>
        Icon GetIcon { get; }
        /// <summary>Whether the stylus parameter was changed</summary>
        bool IsChangeStylusParameter { get; }
        /// <summary>Whether contours overlap</summary>
        bool IsOverlapCont { get; set; }
        /// <summary>Whether protected</summary>
        bool IsProtect { get; }
        /// <summary>Measure comments</summary>
        MeasureComment MeasureComments { get; }
        /// <summary>Saves into the document stream</summary>
        void DocSave(DocStreamController oStreamCont, string sSavePath);
        /// <summary>Recalculates</summary>
        bool UpdateCalc(bool tChangeData);
    }
}
