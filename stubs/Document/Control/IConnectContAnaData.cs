// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Control
{
    /// <summary>
    /// Contour analysis result connected to other data
    /// </summary>
    public interface IConnectContAnaData
    {
    }
}
