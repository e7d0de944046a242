// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.SysCond.Path
{
    /// <summary>
    /// Form data that carries Optscope measuring conditions.
    /// </summary>
    public interface IFormDataOptscope
    {
        /// <summary>The Optscope measuring conditions.</summary>
        IMeasCondOptscope MeasCondOptscope { get; }
    }
}
