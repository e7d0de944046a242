// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Attributes
{
    /// <summary>
    /// Gives an enum the prefix of the resource keys of its values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class EnumResourceAttribute : Attribute
    {
        /// <summary>Keys are sPrefix + value name; sName names the enum.</summary>
        public EnumResourceAttribute(string sPrefix, string sName)
        {
            Prefix = sPrefix;
            Name = sName;
        }

        /// <summary>Prefix of the resource keys.</summary>
        public string Prefix { get; }

        /// <summary>Name of the enum.</summary>
        public string Name { get; }
    }
}
