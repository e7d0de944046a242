// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    public enum E_FormData
    {
        AREA,
        Analysis,
        CIRCLE,
        ContAna,
        Form,
        Import,
        ImportData,
        MeasAfter,
        MinuteFormData,
        Nominal,
        NominalData,
        NominalProcessFile,
        None,
        POINT,
        Process,
        ProcessFormData,
        ePROCESS,
        process
    }
}
