// Stand-in for the maker's Tims.Attributes library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Attributes
{
    /// <summary>
    /// Gives an enum value its name and the resource key of its text (the Tims form of the attribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumResKeyAttribute : Brasanor.Selrazo.Attributes.EnumResKeyAttribute
    {
        /// <summary>Name sName, text resource key sResKey.</summary>
        public EnumResKeyAttribute(string sName, string sResKey)
            : base(sName, sResKey)
        {
        }
    }
}
