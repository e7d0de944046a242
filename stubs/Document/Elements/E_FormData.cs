// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    public enum E_FormData
    {
        ContAna,
        Import,
        MeasAfter,
        MinuteFormData,
        NominalData,
        NominalProcessFile,
        None,
        ePROCESS,
        // Other names src gives the same kinds: analysis, measured, nominal, process and import data.
        Analysis = ContAna,
        process = ContAna,
        Form = MeasAfter,
        Nominal = NominalData,
        Process = ePROCESS,
        ProcessFormData = ePROCESS,
        ImportData = Import,
        POINT = ContAna,
        CIRCLE = MeasAfter,
        AREA = NominalData
    }
}
