// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SerializationTools.Collections
{
    public partial class SerializableDictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
    {
    }
}
