/*
 * Wraps a change to a PolarCoordController's polar grid settings as an undoable command. The
 * constructor takes a clone of the controller's current settings. Execute copies the new settings
 * into the controller's own PolarGridCond object, and Undo copies the clone back, so the
 * controller keeps one instance throughout. Both paths then mark the grid and info layers for
 * redraw, save the frame's defaults and redisplay the frame.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord
{
    #region [ PolarCoordController.PolarGrid.cs 文書操作クラス ] 

    /// <summary>
    /// 文書操作クラス
    /// </summary>
    /// <remarks>文書の操作をクラス化する</remarks>
    public class CommandChangePolarGridCond : AbstractUndoCommand
    {
        #region メンバ変数
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private PolarCoordController moReference;
        /// <summary>
        /// Held by reference, so if the caller changes this object after construction, Execute
        /// copies the changed values.
        /// </summary>
        private PolarGridCond moNewData;
        private PolarGridCond moOldData;
        #endregion // メンバ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oController">PolarCoordController</param>
        /// <param name="oNewData">PolarGridCond</param>
        public CommandChangePolarGridCond(PolarCoordController oController, PolarGridCond oNewData)
        {
            moReference = oController;
            moNewData = oNewData;
            // The clone must be taken here, before Execute, because Copy overwrites the
            // controller's object in place; a plain reference would make Undo restore the new
            // values.
            moOldData = oController.PolarGridCond.Clone();
        }
        #endregion // コンストラクタ

        #region メソッド
        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // 新規に設定
            moReference.PolarGridCond.Copy(moNewData);

            // レイヤー変更
            moReference.UpdateLayerFlag(E_LayerDrawFlag.GridLayer | E_LayerDrawFlag.InfoLayer);

            // コンフィグを保存
            moReference.FrameContAna.SaveDefault();

            // Redisplay comes last, so the frame draws settings that have already been copied in
            // and saved.
            moReference.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 編集かどうか
        /// </summary>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// 戻る
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            moReference.PolarGridCond.Copy(moOldData);

            // レイヤー変更
            moReference.UpdateLayerFlag(E_LayerDrawFlag.GridLayer | E_LayerDrawFlag.InfoLayer);

            // コンフィグを保存
            moReference.FrameContAna.SaveDefault();

            moReference.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 処理後に選択状態のFrameを全て解除するかどうか
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// コマンドの対象となるFrame
        /// </summary>
        public override Frame TargetFrame
        {
            get { return moReference.FrameContAna; }
        }
        #endregion // メソッド
    }

    #endregion
}
