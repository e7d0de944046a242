// Stand-in for the maker's CalcSurf surface-calculation library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CalcSurf.GeometryData
{
    public partial class TitleEventArgs : System.EventArgs
    {
    }
}
