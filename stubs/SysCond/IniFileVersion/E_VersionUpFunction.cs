// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.IniFileVersion
{
    public enum E_VersionUpFunction
    {
        AF,
        Discontinuity,
        DominantWaviness,
        EVF73,
        FTS2020,
        LeadAngleProjection,
        Lps5000,
        NEX030_NEX040,
        Optscope
    }
}
