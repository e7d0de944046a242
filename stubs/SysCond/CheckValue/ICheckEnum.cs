// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// An enum setting seen without its type.
    /// </summary>
    public interface ICheckEnum
    {
        /// <summary>The value as object.</summary>
        object DataObject { get; set; }
    }
}
