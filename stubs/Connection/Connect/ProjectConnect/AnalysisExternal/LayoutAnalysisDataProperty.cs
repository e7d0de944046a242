// Stand-in for the host program's Connection library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal
{
    /// <summary>
    /// Analysis data named in a layout file
    /// </summary>
    public class LayoutAnalysisDataProperty
    {
        /// <summary>Constructor</summary>
        public LayoutAnalysisDataProperty(string sProductName, Type oFormDataType, string sType)
        {
            ProductName = sProductName;
            FormDataType = oFormDataType;
            Type = sType;
        }

        /// <summary>Product name</summary>
        public string ProductName { get; }
        /// <summary>Form data class</summary>
        public Type FormDataType { get; }
        /// <summary>Type named in the layout file</summary>
        public string Type { get; }
    }
}
