// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SerializationTools
{
    /// <summary>
    /// Common definitions.
    /// </summary>
    public static class CommonDefin
    {
        /// <summary>Resource key of the form number item.</summary>
        public static string FORMNUMBER_RESKEY => "Res_FormNumber";
    }
}
