// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.IniFileVersion
{
    /// <summary>
    /// A settings file's data, brought up to date after loading.
    /// </summary>
    public interface IIniFileData
    {
        /// <summary>Updates data written by an older program described by oVersionInfo.</summary>
        void UpdateVersion(IniFileVersionCond oVersionInfo);
    }
}
