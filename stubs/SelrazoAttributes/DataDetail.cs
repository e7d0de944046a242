// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Attributes
{
    /// <summary>
    /// One title and value line of a data detail list.
    /// </summary>
    public class DataDetail
    {
        /// <summary>The line sTitle: sValue.</summary>
        public DataDetail(string sTitle, string sValue)
        {
            Title = sTitle;
            Value = sValue;
        }

        /// <summary>Title.</summary>
        public string Title { get; }

        /// <summary>Value text.</summary>
        public string Value { get; }
    }
}
