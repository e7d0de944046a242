// Stand-in for the maker's Tims.Attributes library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Attributes
{
    /// <summary>
    /// Ties a form to its help topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AssociatedMapIDAttribute : Attribute
    {
        /// <summary>Help topic nMapId.</summary>
        public AssociatedMapIDAttribute(int nMapId)
        {
            MapId = nMapId;
        }

        /// <summary>Help topic id.</summary>
        public int MapId { get; }
    }
}
