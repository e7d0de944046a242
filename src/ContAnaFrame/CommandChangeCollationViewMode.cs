/*
 * Switches a FrameContAna's collation display mode as an undoable step. The previous mode is read
 * when the command is built. Execute and Undo set the new or old mode, fire the frame's
 * display-mode event, save defaults and refresh the frame.
 */
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 照合表示モードを変更するコマンドクラス
    /// </summary>
    public class CommandChangeCollationViewMode : AbstractUndoCommand
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 参照元フレームオブジェクト
        /// </summary>
        private FrameContAna moReference;

        /// <summary>
        /// 変更後データ
        /// </summary>
        private E_CollationMode meNewData;

        /// <summary>
        /// 変更前データ
        /// </summary>
        private E_CollationMode meOldData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">変更対象オブジェクト</param>
        /// <param name="eNewData">変更先データ</param>
        public CommandChangeCollationViewMode(FrameContAna oFrame, E_CollationMode eNewData)
        {
            this.moReference = oFrame;
            this.meNewData = eNewData;
            // Read at construction, so Undo returns to the mode in force when the command was
            // created.
            this.meOldData = oFrame.CollationMode;
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        public override void Execute()
        {
            CommandChangeCollationViewMode.moTimsLog.Debug("Execute");
            // The mode is set before the event fires, so handlers see the new value.
            this.moReference.CollationMode = this.meNewData;
            this.moReference.ExecChangeDisplayModeEvent();
            // Defaults are saved after the display update, then the frame is redrawn.
            this.moReference.SaveDefault();
            this.moReference.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// Undo スタックを積む必要があるかどうかを示す
        /// </summary>
        /// <returns>true ならば Undo スタックに積む、それ以外ならば積まない</returns>
        public override bool IsEdit()
        {
            // Every mode change goes on the undo stack.
            return true;
        }

        /// <summary>
        /// コマンドロールバック
        /// </summary>
        public override void Undo()
        {
            CommandChangeCollationViewMode.moTimsLog.Debug("Undo");
            // Undo follows the same steps as Execute, with the earlier mode.
            this.moReference.CollationMode = this.meOldData;
            this.moReference.ExecChangeDisplayModeEvent();
            this.moReference.SaveDefault();
            this.moReference.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 他枠選択クリアの有無
        /// </summary>
        public override bool IsSelectFrameClear
        {
            // Running this command clears selections in other frames.
            get { return true; }
        }

        /// <summary>
        /// 操作対象枠取得
        /// </summary>
        public override Document.Elements.Frame TargetFrame
        {
            // Target is the frame passed to the constructor.
            get { return this.moReference; }
        }
    }
}
