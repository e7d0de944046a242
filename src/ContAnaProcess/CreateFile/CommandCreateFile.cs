/*
 * Command that writes the output file for one process after calculation. The process is matched
 * against five file-output element types, and the first match runs its ExecuteAndOutputFile. A
 * process that matches none of them produces no file and no error. The written file is not removed
 * later by this command.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル出力プロセスの具象コマンドクラスです。
    /// 計算の後にプロセスのファイル出力を実行します。書いたファイルは取り消しません。
    /// </summary>
    public class CommandCreateFile : CommandProcessElement
    {
        #region"ログ"
        /// <summary>TIMSロガーのインスタンス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
           System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// 具象コマンドクラスのコンストラクタです。
        /// </summary>
        /// <param name="oFrameContAna">マネージャクラスのインスタンス</param>
        /// <param name="oBaseContAnaProcess">ファイル出力プロセス</param>
        public CommandCreateFile(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess)
            : base(oFrameContAna, oBaseContAnaProcess)
        {
        }

        /// <summary>
        /// プロセスを実行します：ファイルを出力する
        /// </summary>
        protected override void ExecuteProcess()
        {
            // Logs only the method name at debug level before the output runs.
            moTimsLog.Debug("ExecuteProcess");
            // Type patterns are tested top to bottom, and only the first matching case runs.
            switch (this.BaseContAnaProcess)
            {
                // Each case calls the element's own ExecuteAndOutputFile, so the calculation and
                // the file writing happen in the element, not in this command.
                case CreateFileElement oElement: oElement.ExecuteAndOutputFile(); break;
                case CreateCadFileElement oElement: oElement.ExecuteAndOutputFile(); break;
                case CreateFileCollationElement oElement: oElement.ExecuteAndOutputFile(); break;
                case CreateFileARElement oElement: oElement.ExecuteAndOutputFile(); break;
                case CreateCadFileARElement oElement: oElement.ExecuteAndOutputFile(); break;
            }
        }
    }
}
