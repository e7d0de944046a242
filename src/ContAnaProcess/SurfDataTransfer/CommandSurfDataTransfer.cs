/*
 * Command that adds the process's translated form data to the active document on execute and
 * removes it on undo. Both steps act on BaseContAnaProcess.TranslateFormData in whichever document
 * is active when they run. No frame is shown after execution, and condition updates do nothing.
 * Delete clears the process's translation result and removes the translated form data only when
 * ContAnaManager.IsChildUpdate is false.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
    /// <summary>
    /// データ変換のCommand処理です。
    /// </summary>
    public class CommandSurfDataTransfer : CommandProcessElement
    {
        #region　Readonlyメンバ変数
        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region　public メソッド

        /// <summary>
        /// データ変換のCommand処理を初期化します。
        /// </summary>
        public CommandSurfDataTransfer(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess)
            : base(oFrameContAna, oBaseContAnaProcess)
                {
                }
        #endregion

        #region　protected メソッド

        /// <summary>
        /// ExecuteProcess()に対する処理
        /// </summary>
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");
            // This is the counterpart of the DeleteFormData call in UndoProcess.
            DocumentManager.ActiveDocument.AddFormData(BaseContAnaProcess.TranslateFormData);
        }

        /// <summary>
        /// 処理実行後にフレームを表示するか
        /// </summary>
        protected override bool IsDisplayFrame { get { return false; } }

        /// <summary>
        /// UndoProcess()に対する処理
        /// </summary>
        protected override void UndoProcess()
        {
            moTimsLog.Debug("UndoProcess");
            DocumentManager.ActiveDocument.DeleteFormData(BaseContAnaProcess.TranslateFormData);
        }

        /// <summary>
        /// 更新条件変更時の処理です。
        /// </summary>
        /// <param name="tCalcCondChange">条件変わったフラグ</param>
        public override void UpdateProcess(bool tCalcCondChange)
        {
        }
        
        /// <summary>
        /// DeleteProcess()に対する処理
        /// </summary>
        public override void DeleteProcess()
        {
            moTimsLog.Debug("DeleteProcess");
            // The result is cleared whether or not the document data is removed below.
            BaseContAnaProcess.TranslateResultClear();
            // During a child update, the document's translated form data is left in place.
            if (!ContAnaManager.IsChildUpdate)
            {
                DocumentManager.ActiveDocument.DeleteTranslateFormData(BaseContAnaProcess.TranslateFormData);
            }
        }
        #endregion
    }
}
