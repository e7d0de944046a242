// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.SerializationTools.Collections
{
    /// <summary>
    /// A list that XmlSerializer writes as a sequence of its items.
    /// </summary>
    [Serializable]
    public class SerializableCollection<T> : List<T>
    {
    }
}
