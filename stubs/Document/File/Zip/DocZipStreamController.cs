// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.File.Zip
{
    public partial class DocZipStreamController : global::Brasanor.Selrazo.Tims.Document.File.Zip.DocStreamController
    {
    }
}
