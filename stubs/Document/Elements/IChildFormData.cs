// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Form data that is a child of dual measured data
    /// </summary>
    public interface IChildFormData
    {
        /// <summary>Dual measured data holding this child</summary>
        DualParentFormData DualParentFormData { get; }
    }
}
