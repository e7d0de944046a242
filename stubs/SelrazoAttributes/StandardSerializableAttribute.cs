// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Attributes
{
    /// <summary>
    /// Marks a type as written by the standard serialiser.
    /// </summary>
    public class StandardSerializableAttribute : Attribute
    {
    }
}
