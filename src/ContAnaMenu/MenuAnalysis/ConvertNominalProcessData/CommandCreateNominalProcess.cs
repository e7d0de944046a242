/*
 * Runs the dialog command for converting nominal-value processing data: it carries out the base
 * form-data command and then asks that command's form data to recalculate.
 */
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData
{
    /// <summary>
    /// 公称値加工データ変換ダイアログ実行コマンド
    /// </summary>
    public class CommandCreateNominalProcess : CommandCreateFormData
    {
        #region　コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDocumentControl">図面コントロール</param>
        /// <param name="oFormData">フォームデータ</param>
        public CommandCreateNominalProcess(DocumentControl oDocumentControl, IFormData oFormData)
            : base(oDocumentControl, oFormData) { }
        #endregion
        
        #region メソッド / 関数

        /// <summary>
        /// コマンド実行
        /// </summary>
        public override void Execute()
        {
            // The base command runs first, so UpdateCalc works on the form data as the base
            // Execute leaves it.
            base.Execute();
            this.FormData.UpdateCalc(true);
        }
        #endregion
    }
}
