// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// Marks a field whose object the owner disposes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class UsingAttribute : Attribute
    {
    }
}
