/*
 * Makes a change to a tool frame undoable. The constructor keeps the live target frame plus two
 * condition-only clones: one of the state to apply, and one of the target as it stands at
 * construction. Execute and Undo differ only in which clone they hand to Edit. Edit copies that
 * clone's conditions onto the target, saves them as its default, marks it for redraw and
 * redisplays it. The command must therefore be built before the target is changed, or the undo
 * clone will hold the already-changed state.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.SmartToolBar
{
    /// <summary>
    /// 道具フレームUNDOコマンド.
    /// </summary>
    public class ContFrameUndoCommand : AbstractUndoCommand
    {
        /// <summary>ロガー.</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>保存対象道具フレーム.</summary>
        private readonly AbstractContFrame moTargetFrame;

        /// <summary>処理後の状態.</summary>
        private readonly AbstractContFrame moExecuteFrame;

        /// <summary>処理前の状態(UNDO).</summary>
        private readonly AbstractContFrame moUndoFrame;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="oTargetFrame">保存対象道具フレーム.</param>
        /// <param name="oExecuteFrame">処理後の状態.</param>
        public ContFrameUndoCommand(AbstractContFrame oTargetFrame, AbstractContFrame oExecuteFrame)
        {
            this.moTargetFrame = oTargetFrame;

            // The after-state is cloned instead of kept by reference, so later edits to the
            // caller's oExecuteFrame do not alter what Execute reapplies on redo.
            this.moExecuteFrame = oExecuteFrame.CloneCondOnly();
            this.moUndoFrame = this.moTargetFrame.CloneCondOnly();
        }

        /// <summary>
        /// コマンドを実行するメソッド.
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            this.Edit(this.moExecuteFrame);
        }

        /// <summary>
        /// アンドゥ可能かどうか
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// Undo実施時の作業を行います.
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            this.Edit(this.moUndoFrame);
        }

        /// <summary>
        /// 指定された状態を対象フレームに反映します.
        /// </summary>
        /// <param name="oFrame">操作フレーム</param>
        private void Edit(AbstractContFrame oFrame)
        {
            this.moTargetFrame.CopyCondOnly(oFrame);
            this.moTargetFrame.SaveDefault();
            this.moTargetFrame.IsRedraw = true;
            this.moTargetFrame.DisplayFrame();
        }

        /// <summary>
        /// UNDO追加時に、フレーム選択をクリアすべきかどうか.
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// アンドゥが存在する図枠を取得する。
        /// </summary>
        public override Document.Elements.Frame TargetFrame
        {
            get
            {
                // Returns the live frame that Edit writes into, not either of the stored clones.
                return this.moTargetFrame;
            }
        }
    }
}
