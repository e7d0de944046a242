// Stand-in for the maker's Tims.Library message-box library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Library.CustMsgBox
{
    public partial class DispProperties
    {
    }
}
