// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements.CommonEnum
{
    public enum E_TravelLengthTypeAna
    {
        NotDistinction,
        TotalProfile,
        Type10,
        Type30,
        TypeCurrentWorkTable,
        TypeMin
    }
}
