using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso
{
    /// <summary>
    /// Calypsoファイル読込処理クラス
    /// </summary>
    public class CalypsoNominalDataFileRead : AbstractNominalDataReader
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>Calypsoファイルフィルター</summary>
        IDialogFilter moFilter = new CalypsoFileFilter();


        //--------------------------------------
        // プロパティ

        /// <summary>
        /// Calypsoファイルフィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get { return moFilter; }
        }
        /// <summary>
        /// Calypso置換えクラス
        /// </summary>
        CalypsoNominalDataFileReplacement moReplacement = new CalypsoNominalDataFileReplacement();


        /// <summary>
        /// 置換え処理クラス
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            //--------------------------------------
            // Get
            get { return moReplacement; }
        }

        /// <summary>
        /// 読み込み優先度
        /// </summary>
        public override int Level
        {
            //--------------------------------------
            // Get
            get { return 1; }
        }
    }
}
