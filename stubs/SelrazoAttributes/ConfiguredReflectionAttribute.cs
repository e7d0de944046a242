// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Attributes
{
    /// <summary>
    /// Marks a type as built by reflection from its configuration.
    /// </summary>
    public class ConfiguredReflectionAttribute : Attribute
    {
    }
}
