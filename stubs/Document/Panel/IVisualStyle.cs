// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.Document.Panel
{
    /// <summary>
    /// Panel following the visual style of the host
    /// </summary>
    public interface IVisualStyle
    {
        /// <summary>Sets the visual style</summary>
        void SetVisualStyle(VisualStyle eStyle);
    }
}
