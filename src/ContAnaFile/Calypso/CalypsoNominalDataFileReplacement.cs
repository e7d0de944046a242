/*
 * Reads a Calypso text file as nominal data. MakeData reads 2D points with a space-separated
 * cutter, the inherited selector and unit changer, wraps each point with an X-axis vector, and
 * stores the array as the nominal point data.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso
{
    /// <summary>
    /// Calypsoファイル置換えデータ処理クラス
    /// </summary>
    public class CalypsoNominalDataFileReplacement : AbstractNominalDataReplacement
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


        //--------------------------------------
        // 公開メソッド

        /// <summary>
        /// データ作成
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">帳票出力データ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            var oDataRead = new CalypsoDataFileRead();

            // TxtFileImportCutter(' ') splits each line on spaces; Selector() and UnitChanger()
            // come from the base replacement class.
            PointArray2d oArray = oDataRead.Read(sFilePath, new TxtFileImportCutter(' '), Selector(), UnitChanger());

            // The evaluation array is sized to the read count, so each index from 0 to Length-1 is
            // filled below.
            PFEvalPointArray2d oPFPointArray = new PFEvalPointArray2d(oArray.Length());

            for (int i = 0; i < oArray.Length(); i++)
            {
                // Each point gets the same X-axis vector; nothing is computed per point.
                oPFPointArray[i] = new PFEvalPoint2d(oArray[i], SerializableVector2d.Vector2dXAxis());
            }

            ((ContAnaFormData.NominalFormData.NominalData)oFormData).PointData = oPFPointArray;
        }
    }
}
