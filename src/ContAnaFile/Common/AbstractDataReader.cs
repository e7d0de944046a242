/*
 * Base class for file readers that plug into document form-data reading and the frame menu.
 * Subclasses supply the dialog filter, the replacement object and a level. Read builds an
 * ImportData tagged with the file path and returns whatever the replacement's ReplaceFormData
 * produces. MakeFrameMenuItem offers a single create-file menu item.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// ファイルリードスーパークラス2012年4月11日
    /// </summary>
    public abstract class AbstractDataReader : IFormDataReader, IFormDataMakeFrameList
    {
        #region プロパティ・フィールド
        /// <summary>
        /// ダイアログのフィルタ
        /// </summary>
        public abstract IDialogFilter Filter{get;}

        /// <summary>
        /// リプレースクラス
        /// </summary>
        public abstract AbstractDataReplacement Replacement{get;}

        /// <summary>
        /// リードレベル
        /// </summary>
        public abstract int Level{get;}
        # endregion

        #region 機能

        /// <summary>コンストラクタ。</summary>
        protected AbstractDataReader()
        {
        }

        /// <summary>
        /// ファイルを読み込みます。
        /// </summary>
        /// <param name="sFileName">ファイルパス</param>
        /// <returns>ロードしたデータ</returns>
        public virtual IFormData Read(string sFileName)
        {
            // TimsErrorException is rethrown unchanged with no logging, and other exception types
            // are not caught here.
            try
            {
                //輪郭形状解析データにキャストして使う
                var oData = new ImportData();
                // ReaderName is set to the full path exactly as passed in, before the replacement
                // sees the data.
                oData.ReaderName = sFileName;

                //プロセスに渡す
                return this.Replacement.ReplaceFormData(sFileName, oData);
            }
            catch (TimsErrorException)
            {
                //Do Not Write LOG
                throw;
            }
        }

        /// <summary>
        /// メニューを作成して返す
        /// </summary>
        /// <returns>メニュー作成オブジェクトリスト</returns>
        /// <remarks>ERR_TWK41400014 2014/11/11</remarks>
        public virtual List<IMenuItemCmdDocument> MakeFrameMenuItem()
        {
            var oOutput = new List<IMenuItemCmdDocument>();

            // AbstractNominalDataReader overrides this method and can return null instead of this
            // list.
            IMenuItemCmdDocument oMenuItem = new MenuItemCreateFileContAna(false);

            oOutput.Add(oMenuItem);
            return oOutput;
        }

        #endregion
    }
}
