// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Linq;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// The values of an enum as list items, each shown as the text of its resource key.
    /// </summary>
    internal static class EnumListTool
    {
        /// <summary>
        /// One item per value of the enum; the key is the last text given to the value's EnumResKey attribute, else the value's name.
        /// </summary>
        internal static ListControlItemCollection Items(Type oEnumType)
        {
            ListControlItemCollection loItems = new ListControlItemCollection();
            foreach (FieldInfo loField in oEnumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                CustomAttributeData loAttribute = loField.GetCustomAttributesData().FirstOrDefault(o => o.AttributeType.Name == "EnumResKeyAttribute");
                string lsResKey = loAttribute?.ConstructorArguments.Select(o => o.Value).OfType<string>().LastOrDefault() ?? loField.Name;
                loItems.Add(new ResKeyListItem(lsResKey, loField.GetValue(null)));
            }
            return loItems;
        }
    }
}
