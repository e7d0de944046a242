// Stand-in for the maker's MultiLanguage library (not in this tree): only what ContAna calls.
namespace Brasanor.MultiLanguage
{
    /// <summary>
    /// Texts of the current language; answers with the key itself.
    /// </summary>
    public static class ResManager
    {
        /// <summary>The text of sResKey: the key itself.</summary>
        public static string GetString(string sResKey)
        {
            return Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString(sResKey);
        }
    }
}
