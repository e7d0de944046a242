// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
using System;
using System.Reflection;

namespace Brasanor.Selrazo.Attributes
{
    /// <summary>
    /// Gives an enum value its name and the resource key of its text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumResKeyAttribute : Attribute
    {
        /// <summary>Name sName, text resource key sResKey.</summary>
        public EnumResKeyAttribute(string sName, string sResKey)
        {
            Name = sName;
            ResKey = sResKey;
        }

        /// <summary>Name of the value.</summary>
        public string Name { get; }

        /// <summary>Resource key of the text of the value.</summary>
        public string ResKey { get; }

        /// <summary>The attribute on the enum value oEnum, or null when it has none.</summary>
        public static EnumResKeyAttribute GetResKeyAttribute(object oEnum)
        {
            FieldInfo oField = oEnum == null ? null : oEnum.GetType().GetField(oEnum.ToString());
            return oField == null ? null : (EnumResKeyAttribute)GetCustomAttribute(oField, typeof(EnumResKeyAttribute), false);
        }
    }
}
