// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.CustomCursors
{
    public partial class CustomCursorFrameControl : global::Brasanor.Selrazo.Tims.Document.Panel.FrameControl
    {
    }
}
