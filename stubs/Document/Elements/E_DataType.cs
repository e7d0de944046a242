// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    public enum E_DataType
    {
        Analysis,
        ContAna,
        ContAnaNominal,
        LOCUS,
        ONLY_CONTOUR_ANALY,
        Profile,
        Result,
        TYPE_CONTANA
    }
}
