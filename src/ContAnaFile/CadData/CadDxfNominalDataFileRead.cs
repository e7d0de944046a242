using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// Cadファイルフィルター
    /// </summary>
    public class CadDxfFileFilter : IDialogFilter
    {
        /// <summary>
        /// 説明
        /// </summary>
        public string Description
        {
            //--------------------------------------
            // Get
            get { return "Res_ContAnaCadDxfFilter"; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Extension
        {
            //--------------------------------------
            // Get
            get { return "dxf"; }
        }
    }

    /// <summary>
    /// Cad Dxfファイル読込処理クラス
    /// </summary>
    /// <remarks></remarks>
    public class CadDxfNominalDataFileRead : AbstractNominalDataReader
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>CAD ファイル フィルター</summary>
        IDialogFilter moFilter = new CadDxfFileFilter();


        //--------------------------------------
        // プロパティ

        /// <summary>
        /// Cadファイルフィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get { return moFilter; }
        }

        /// <summary>
        /// Cad置換えクラス
        /// </summary>
        CadDxfNominalDataFileReplacement moReplacement = new CadDxfNominalDataFileReplacement();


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
        /// <remarks>Cad Dxfはエンコードが自動で決定出来ないので一番優先度を下げる</remarks>
        public override int Level
        {
            //--------------------------------------
            // Get
            get { return 5; }
        }
    }
}
