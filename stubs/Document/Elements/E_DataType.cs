// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    public enum E_DataType
    {
        ONLY_CONTOUR_ANALY,
        Profile,
        TYPE_CONTANA,
        // The data of the contour system goes by several names in src; they are one kind.
        Analysis = Profile,
        ContAna = Profile,
        ContAnaNominal = Profile,
        Result = Profile,
        LOCUS = Profile
    }
}
