/*
 * Reads a comma-separated file into the measured points of a contour-analysis form. It feeds a
 * comma cutter, together with the selector and unit changer obtained from the base class, into
 * ImportDataFileRead, and stores the resulting point array.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData
{
    /// <summary>Commaテキストファイル測定データ作成クラス</summary>
    /// <remarks>Commaテキストファイルを読み込み、測定データを作成する。</remarks>
    public class CommaMeasureDataFileReplacement : AbstractDataReplacement
    {
        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new CommaFileFilter();

        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>Commaテキストファイルを読み込み測定データを作成する</summary>
        /// <param name="sFilePath">フルパスファイル名</param>
        /// <param name="oFormData">データを作成するフォームデータクラス</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            //各種データを生成
            ImportDataFileRead oImport = new ImportDataFileRead();
            // Comma delimiter; this cutter also honours double quotes, so a quoted field may
            // contain commas.
            IFileImportCutter oCut = new TxtFileImportCutter(',');
            // The selector and unit changer come from the base class; they decide which two
            // columns make up each point and how the values are scaled.
            IFileImportSelector oSelect = this.Selector();
            IFileImportUnitChanger oChange = this.UnitChanger();
            //取り込んだデータをクラスに保存する
            global::Brasanor.Selrazo.Calc2d.Element.PointArray2d oPoints = oImport.Read(sFilePath, oCut, oSelect, oChange);
            //測定データファイル以外の形式では取り込まれたデータのZ軸値を0とする。
            ((ContAnaFormData.FormDataContAna)oFormData).MeasureData.Point2d = oPoints;
        }
    }
}
