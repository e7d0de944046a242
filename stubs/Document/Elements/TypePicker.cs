// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Finds a type written into a document by its name and its assembly's name
    /// </summary>
    public static class TypePicker
    {
        /// <summary>Type of the name in the assembly (loaded when not loaded yet); throws when none</summary>
        public static Type GetTypeByName(string sTypeName, string sAssemblyName)
        {
            foreach (Assembly oAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (oAssembly.FullName == sAssemblyName || oAssembly.GetName().Name == sAssemblyName)
                {
                    return oAssembly.GetType(sTypeName, true);
                }
            }
            return Assembly.Load(sAssemblyName).GetType(sTypeName, true);
        }
    }
}
