// Stand-in for the host program's Velvovex document library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Velvovex.Document.SmartToolBar
{
    public partial class FrameContAnaToolBar
    {
    }
}
