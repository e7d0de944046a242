/*
 * Base for undoable background colour changes on a FrameContAna. A subclass supplies DoAction,
 * which writes one particular colour to the frame. The base keeps the new and old colours passed
 * in by the caller. Execute and Undo each call DoAction with one of them, then flag every layer of
 * the active controller for redraw, save defaults and refresh the frame.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 背景色変更用抽象クラス
    /// </summary>
    public abstract class CommandBaseChangeBackColor : AbstractUndoCommand
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region フィールド
        /// <summary>
        /// 設定対象断面解析フレーム
        /// </summary>
        private FrameContAna moReference;

        /// <summary>
        /// 変更先データ
        /// </summary>
        private Color moNewData;

        /// <summary>
        /// 元データ
        /// </summary>
        private Color moOldData;
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">設定対象 断面解析フレーム</param>
        /// <param name="oNewData">変更先データ</param>
        /// <param name="oOldData">元データ</param>
        protected CommandBaseChangeBackColor(FrameContAna oFrame, Color oNewData, Color oOldData)
        {
            // Subclasses reach this frame through TargetFrame.
            this.moReference = oFrame;
            this.moNewData = oNewData;
            // The old colour comes from the caller and is not read here, so the caller decides
            // what Undo restores.
            this.moOldData = oOldData;
        }


        /// <summary>
        /// コマンド実行
        /// </summary>
        public override void Execute()
        {
            CommandBaseChangeBackColor.moTimsLog.Debug("Execute");
            // The colour is applied before the redraw, so the layers are redrawn with it.
            this.DoAction(this.moNewData);
            // Every layer is redrawn, since a background change affects all of them.
            this.moReference.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
            this.moReference.SaveDefault();
            this.moReference.FrameContAnaDisplayFrame();
        }


        /// <summary>
        /// Undo スタックを積む必要があるかどうかを示す
        /// </summary>
        /// <returns>【必ず】true ならば Undo スタックに積む、それ以外ならば積まない</returns>
        public override bool IsEdit()
        {
            // Every colour change goes on the undo stack.
            return true;
        }

        /// <summary>
        /// コマンドロールバック
        /// </summary>
        public override void Undo()
        {
            CommandBaseChangeBackColor.moTimsLog.Debug("Undo");
            // Undo follows the same steps as Execute, using the colour passed in as the old value.
            this.DoAction(this.moOldData);
            this.moReference.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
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
            // Same frame as the one the constructor received.
            get { return this.moReference; }
        }

        /// <summary>
        /// 派生クラスでのメイン処理
        /// </summary>
        /// <param name="oData">設定情報</param>
        protected abstract void DoAction(Color oData);
    }
}
