/*
 * Specializes the base reader for nominal contour data. Read creates a NominalData instead of an
 * ImportData and hands it to the same replacement step. The frame menu is withheld while the
 * general settings have nominal data creation enabled.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// ファイルリードスーパークラス2012年4月11日
    /// </summary>
    public abstract class AbstractNominalDataReader : AbstractDataReader
    {

        /// <summary>コンストラクタ。</summary>
        protected AbstractNominalDataReader()
        {   
        }

        /// <summary>
        /// ファイルを読み込みます。
        /// </summary>
        /// <param name="sFileName">ファイルパス</param>
        /// <returns>ロードしたデータ</returns>
        public override IFormData Read(string sFileName)
        {
            try
            {
                //輪郭形状解析データにキャストして使う
                var oData = new NominalData();
                oData.ReaderName = sFileName;

                //プロセスに渡す
                return this.Replacement.ReplaceFormData(sFileName, oData);
            }
            catch(TimsErrorException)
            {
                // Only TimsErrorException is caught here, and it is rethrown as-is.
                throw;
            }
        }

        /// <summary>
        /// メニューを作成して返す
        /// </summary>
        /// <returns>メニュー作成オブジェクトリスト</returns>
        /// <remarks>ERR_TWK41400014 2014/11/11</remarks>
        public override List<IMenuItemCmdDocument> MakeFrameMenuItem()
        {
            var oCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;

            // When IsCreateNominalData is set, this returns null rather than an empty list, so
            // callers must handle a null result; otherwise the base single-item list is returned.
            if (oCond.IsCreateNominalData) return null;

            return base.MakeFrameMenuItem();
        }
    }
}
