/*
 * Moves dimension-line labels as an undoable step by calling Move or MoveOrigin on each
 * ILayoutTarget in a list. Each target moves itself, and the command stores no positions of its
 * own. Both directions clear the active controller's dimension-line operation, tell the manager
 * the dimension lines changed, and refresh the frame. Unlike the other commands here, it does not
 * save defaults.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 寸法線表示位置を変更するコマンドクラス
    /// </summary>
    public class CommandChangeElementLabelPosition : AbstractUndoCommand
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// 変更先 断面解析フレームへの参照
        /// </summary>
        private FrameContAna moTargetFrame;

        /// <summary>
        /// 移動対象
        /// </summary>
        private readonly List<ILayoutTarget> moLayoutTargetList;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">変更先 断面解析フレーム</param>
        /// <param name="oLayoutTargetList">移動対象</param>
        public CommandChangeElementLabelPosition(FrameContAna oFrameContAna, List<ILayoutTarget> oLayoutTargetList)
        {
            this.moTargetFrame = oFrameContAna;
            // The caller's list is kept as given, so later changes to that list affect both
            // Execute and Undo.
            this.moLayoutTargetList = oLayoutTargetList;
        }


        /// <summary>
        /// コマンドの実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // Any dimension-line operation in progress is cleared before targets are moved.
            this.moTargetFrame.ActiveController.ClearDimesionLineOperation();

            // 移動処理
            foreach (ILayoutTarget oTarget in this.moLayoutTargetList)
            {
                // Each target works out its new position itself.
                oTarget.Move();
            }

            // Notifies the manager after all targets have moved, so listeners see the final
            // layout.
            this.moTargetFrame.ContAnaManager.OnChangeDimensionLine();

            this.moTargetFrame.FrameContAnaDisplayFrame();
        }


        /// <summary>
        /// Undo スタックを積む必要があるかどうかを示す
        /// </summary>
        /// <returns>【必ず】true ならば Undo スタックに積む、それ以外ならば積まない</returns>
        public override bool IsEdit()
        {
            // Every label move goes on the undo stack.
            return true;
        }


        /// <summary>
        /// コマンドの取り消し
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            // Undo clears the operation in the same way before moving labels back.
            this.moTargetFrame.ActiveController.ClearDimesionLineOperation();

            // 元の位置に戻す
            foreach (ILayoutTarget oTarget in this.moLayoutTargetList)
            {
                // Targets return to their original positions in the same order as Execute, not in
                // reverse.
                oTarget.MoveOrigin();
            }

            // Same notification and refresh as Execute.
            this.moTargetFrame.ContAnaManager.OnChangeDimensionLine();

            this.moTargetFrame.FrameContAnaDisplayFrame();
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
            // Target is the frame whose labels are moved.
            get { return this.moTargetFrame; }
        }
    }
}
