/*
 * Saves form data as a cud file. Write creates a zip archive through DocZipStreamController with
 * the ContAnaData version, and the form data saves itself under FilePath. CrdReplacement reads
 * from the same FilePath, so both must keep the same value.
 */
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData
{
    /// <summary>
    /// 名目値 cud用書き込み
    /// </summary>
    public class CrdWriter : IFormDataWriter
    {
        /// <summary>
        /// Tims専用ファイルのフォームデータの保存先
        /// </summary>
        public const string FilePath = "contana";

        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new CrdFilter();
        /// <summary>
        /// フィルタ
        /// </summary>
        public IDialogFilter Filter
        {
            get
            {
                return moFilter;
            }
        }

        /// <summary>
        /// 書き込みの開始
        /// </summary>
        /// <param name="sActualFileName">実ファイル名</param>
        public void SetActualFileName(string sActualFileName)
        {
            // The actual file name is not stored; Write receives the file name it uses directly.
            return;
        }

        /// <summary>
        /// 書き込みを行う
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">保存するデータ</param>
        public void Write(string sFileName, IFormData oFormData)
        {
            using (DocZipStreamController oZip = new DocZipStreamController(FileVersionManager.ContAnaData))
            {
                oZip.Create(sFileName);
                // The using block disposes the controller after DocSave returns, and also when
                // DocSave throws.
                oFormData.DocSave(oZip, FilePath);
            }
        }
    }
}
