using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// Cad Igsファイル置換えデータ処理クラス
    /// </summary>
    public class CadIgsNominalDataFileReplacement : CadNominalDataFileReplacement
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>CAD ファイル フィルター</summary>
        IDialogFilter moFilter = new CadIgsFileFilter();


        //--------------------------------------
        // プロパティ

        /// <summary>
        /// Igs ファイル フィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get
            {
                // Supplies the IGES filter in place of the null filter of the base class.
                return moFilter;
            }
        }
    }
}
