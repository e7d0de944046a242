// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Attributes
{
    public partial class DataDetail
    {
        /// <summary>Row of a data detail list</summary>
        public DataDetail(string sTitle, string sValue)
        {
            Title = sTitle;
            Value = sValue;
        }

        /// <summary>Title</summary>
        public string Title { get; set; }
        /// <summary>Value</summary>
        public string Value { get; set; }
    }
}
