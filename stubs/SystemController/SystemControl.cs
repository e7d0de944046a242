// Stand-in for the host program's SystemController (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SystemController
{
    public partial class SystemControl
    {
    }
}
