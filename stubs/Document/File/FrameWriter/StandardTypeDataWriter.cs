// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.File.FrameWriter
{
    /// <summary>
    /// Elements of a standard-type export, each with its parameter rows
    /// </summary>
    public class StandardTypeDataWriter
    {
        /// <summary>Element being written</summary>
        private StandardElement moCurrent;

        /// <summary>Elements written</summary>
        public List<StandardElement> List { get; } = new List<StandardElement>();

        /// <summary>Starts an element</summary>
        public void StartOutputElement(string sName)
        {
            moCurrent = new StandardElement(sName);
        }

        /// <summary>Adds a parameter row (symbol, actual, nominal, deviation, upper, lower, excess) to the element</summary>
        public void OutputParameter(string sSymbol, string sActual, string sNominal, string sDeviation, string sUpper, string sLower, string sOver)
        {
            moCurrent.Parameters.Add(new[] { sSymbol, sActual, sNominal, sDeviation, sUpper, sLower, sOver });
        }

        /// <summary>Ends the element</summary>
        public void EndOutputElement()
        {
            List.Add(moCurrent);
            moCurrent = null;
        }
    }

    /// <summary>
    /// Element of a standard-type export
    /// </summary>
    public class StandardElement
    {
        /// <summary>Constructor</summary>
        public StandardElement(string sName)
        {
            Name = sName;
        }

        /// <summary>Name</summary>
        public string Name { get; }
        /// <summary>Parameter rows</summary>
        public List<string[]> Parameters { get; } = new List<string[]>();
    }
}
