// Stand-in for the maker's Tims.Log logging library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Log
{
    public partial class TimsLogger
    {
    }
}
