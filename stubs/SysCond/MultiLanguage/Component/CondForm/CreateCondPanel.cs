// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// Makes a condition panel when it is first needed.
    /// </summary>
    public delegate System.Windows.Forms.Control CreateCondPanel();
}
