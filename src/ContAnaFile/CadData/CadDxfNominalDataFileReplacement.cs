using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// Cad Dxfファイル置換えデータ処理クラス
    /// </summary>
    public class CadDxfNominalDataFileReplacement : CadNominalDataFileReplacement 
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>CAD ファイル フィルター</summary>
        IDialogFilter moFilter = new CadDxfFileFilter();


        //--------------------------------------
        // プロパティ

        /// <summary>
        /// Dxf ファイル フィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get
            {
                // Supplies the DXF filter in place of the null filter of the base class.
                return moFilter;
            }
        }
    }
}
