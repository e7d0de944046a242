// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Resource keys of menu and frame texts; each key is its own name.
    /// </summary>
    public static class Res
    {
        /// <summary>Resource key Res_AddRemoveContAnaFormData.</summary>
        public static string Res_AddRemoveContAnaFormData => nameof(Res_AddRemoveContAnaFormData);

        /// <summary>Resource key Res_AllDeleteCalcResult.</summary>
        public static string Res_AllDeleteCalcResult => nameof(Res_AllDeleteCalcResult);

        /// <summary>Resource key Res_CalcResultOutputCsv.</summary>
        public static string Res_CalcResultOutputCsv => nameof(Res_CalcResultOutputCsv);

        /// <summary>Resource key Res_CalcResultOutputTxt.</summary>
        public static string Res_CalcResultOutputTxt => nameof(Res_CalcResultOutputTxt);

        /// <summary>Resource key Res_CollationResult.</summary>
        public static string Res_CollationResult => nameof(Res_CollationResult);

        /// <summary>Resource key Res_ContAna.</summary>
        public static string Res_ContAna => nameof(Res_ContAna);

        /// <summary>Resource key Res_ElementLabelNameCond.</summary>
        public static string Res_ElementLabelNameCond => nameof(Res_ElementLabelNameCond);

        /// <summary>Resource key Res_MeasureLength.</summary>
        public static string Res_MeasureLength => nameof(Res_MeasureLength);
    }
}
