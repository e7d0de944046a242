/*
 * Wraps a change to a PolarCoordController's polarity as an undoable command. The constructor
 * records the polarity in effect at that moment. Execute sets the requested polarity, and Undo
 * sets the recorded one back. Each path then calls ChangePolarityAxis, marks every layer for
 * redraw, saves the frame's defaults and redisplays the frame. This is the same sequence the polar
 * grid command uses, except that it marks all layers instead of only the grid and info layers.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.Polarity
{
    #region [ PolarCoordController.Polarity.cs 文書操作クラス ] 

    /// <summary>
    /// 文書操作クラス
    /// </summary>
    /// <remarks>文書の操作をクラス化する</remarks>
    public class CommandChangePolarity : AbstractUndoCommand
    {
        #region メンバ変数
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        PolarCoordController moController;

        PolarCoordController.E_Polarity meTargetPolarity;
        PolarCoordController.E_Polarity meUndoPolarity;
        #endregion // メンバ

        #region コンストラクタ
        /// <summary>
        /// PolarCoordController.Polarity.CommandChangePolarity
        /// </summary>
        public CommandChangePolarity(PolarCoordController oController, PolarCoordController.E_Polarity ePolarity)
        {
            moController = oController;
            meTargetPolarity = ePolarity;
            // The current polarity is read now, at construction and not at Execute, so Undo
            // returns to the value seen here.
            meUndoPolarity = oController.Polarity;
        }
        #endregion // コンストラクタ

        #region メソッド
        /// <summary>
        /// コマンドを実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // 極性の変更
            moController.Polarity = meTargetPolarity;
            // Both Execute and Undo call ChangePolarityAxis right after assigning Polarity, so it
            // runs with the polarity just set.
            moController.ChangePolarityAxis();

            // すべてのレイヤーを変更
            moController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            // コンフィグを保存
            moController.FrameContAna.SaveDefault();

            moController.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// コマンドを戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // 極性を戻す
            moController.Polarity = meUndoPolarity;
            moController.ChangePolarityAxis();

            // Every layer is flagged here, whereas the grid command flags only the grid and info
            // layers.
            moController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            // コンフィグを保存
            moController.FrameContAna.SaveDefault();

            moController.FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 編集かどうか
        /// </summary>
        public override bool IsEdit()
        {
            return true;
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
            get { return moController.FrameContAna; }
        }
        #endregion // メソッド
    }

    #endregion
}
