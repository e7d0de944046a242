// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect
{
    /// <summary>
    /// Form data a layout is reflected onto
    /// </summary>
    public class RefrectTarget
    {
        /// <summary>Form data</summary>
        public List<IFormData> FormDataList { get; } = new List<IFormData>();
    }
}
