// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.SysCond.OptionManage
{
    /// <summary>
    /// Collects the options a document needs and the program lacks.
    /// </summary>
    public class CheckDocumentOption
    {
        private readonly List<Enum> moMissing = new List<Enum>();

        /// <summary>The missing options noted, in order (the host reports them).</summary>
        public IReadOnlyList<Enum> Missing { get { return moMissing; } }

        /// <summary>Notes the missing option eOption once.</summary>
        public void Add(Enum eOption)
        {
            if (!moMissing.Contains(eOption))
            {
                moMissing.Add(eOption);
            }
        }
    }
}
