// Stand-in for the host program's Connection library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Connection.Collation
{
    public enum CollationMode
    {
        SubstantialDraw
    }
}
