// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// A string setting.
    /// </summary>
    public interface ICheckString
    {
        /// <summary>The value.</summary>
        string Data { get; set; }
    }
}
