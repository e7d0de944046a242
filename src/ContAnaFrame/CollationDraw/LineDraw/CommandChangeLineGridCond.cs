/*
 * Applies new line and grid display settings to a LineDrawController as an undoable step. The
 * current settings are kept through Clone when the command is built. Execute copies the new
 * settings into the controller and Undo copies the kept ones back. Both then flag only the grid
 * and info layers for redraw, save defaults and refresh the frame.
 */
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw
{
    /// <summary>
    /// 線・目盛り表示設定の変更コマンドクラス
    /// </summary>
    class CommandChangeLineGridCond : AbstractUndoCommand
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// 参照元の線表示用コントローラー
        /// </summary>
        private LineDrawController moReference;

        /// <summary>
        /// 新データ
        /// </summary>
        private LineGridCond moNewData;

        /// <summary>
        /// 旧データ
        /// </summary>
        private LineGridCond moOldData; 



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oController">線描画用コントローラー</param>
        /// <param name="oNewData">変更後の線・目盛り表示設定</param>
        public CommandChangeLineGridCond(LineDrawController oController, LineGridCond oNewData)
        {
            // The controller is the single target for both Execute and Undo.
            this.moReference = oController;
            // Kept as the caller's reference, so changes made to that object before Execute are
            // what gets applied.
            this.moNewData = oNewData;
            // Taken at construction, so Undo returns to the state before the command was created.
            this.moOldData = oController.LineGridCond.Clone(); // 現在値
        }


        /// <summary>
        /// コマンドの実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            this.moReference.LineGridCond.Copy(this.moNewData);
            // Only the grid and info layers are flagged; other layers keep their drawn content.
            this.moReference.UpdateLayerFlag(E_LayerDrawFlag.GridLayer | E_LayerDrawFlag.InfoLayer);
            this.moReference.FrameContAna.SaveDefault();
            this.moReference.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// Undo スタックを積む必要があるかどうかを示す
        /// </summary>
        /// <returns>【必ず】true ならば Undo スタックに積む、それ以外ならば積まない</returns>
        public override bool IsEdit()
        {
            // Every change goes on the undo stack.
            return true;
        }

        /// <summary>
        /// コマンドの取り消し
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            // Undo follows the same steps as Execute, with the value taken at construction instead
            // of the new one.
            this.moReference.LineGridCond.Copy(this.moOldData); // 変更前の値
            this.moReference.UpdateLayerFlag(E_LayerDrawFlag.GridLayer | E_LayerDrawFlag.InfoLayer);
            this.moReference.FrameContAna.SaveDefault();
            this.moReference.FrameContAna.FrameContAnaDisplayFrame();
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
            // The target is the frame behind the controller.
            get { return this.moReference.FrameContAna; }
        }


 
    }
}
