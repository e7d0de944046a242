/*
 * Wraps a move of a parameter's dimension line anchor point as an undoable command. The
 * constructor copies both the requested point and the current CardinalPoint into new Point2d
 * objects. Execute writes the requested X and Z into CardinalPoint, and Undo writes the saved ones
 * back. Each path first clears the active controller's dimension line operation, then notifies the
 * ContAnaManager and redisplays the frame.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord
{
    #region [ RectCoordController.DimensionLinePosition.cs 文書操作クラス ] 

    /// <summary>
    /// 文書操作クラス
    /// </summary>
    /// <remarks>文書の操作をクラス化する</remarks>
    public class CommandChangeDimensionLinePosition : AbstractUndoCommand
    {
        #region メンバ変数
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private FrameContAna moTargetFrame;
        private ParameterValue moParameter;

        /// <summary>
        /// Only the X and Z of these points are ever written to CardinalPoint.
        /// </summary>
        private Point2d moTargetPoint;
        private Point2d moUndoPoint;

        #endregion // メンバ

        #region コンストラクタ
        /// <summary>
        /// RectCoordController.DimensionLinePosition.CommandChangeDimensionLinePosition
        /// </summary>
        /// <param name="oFrame">FrameContAna</param>
        /// <param name="oParam">Parameter.ParameterValue</param>
        /// <param name="oTargetPoint">Calc2d.Element.IRPoint2d</param>
        public CommandChangeDimensionLinePosition(FrameContAna oFrame, ParameterValue oParam, IRPoint2d oTargetPoint)
        {
            moTargetFrame = oFrame;
            moParameter = oParam;
            // Both points go into new Point2d objects, so the command keeps objects of its own
            // rather than the caller's IRPoint2d or the one Point2d() returns; the undo point is
            // read here, at construction.
            moTargetPoint = new Point2d(oTargetPoint);
            moUndoPoint = new Point2d(moParameter.DimensionLineDraw.CardinalPoint.Point2d());
        }
        #endregion // コンストラクタ

        #region メソッド
        /// <summary>
        /// コマンドを実行
        /// </summary>
        public override void Execute()
        {
            // The dimension line operation is cleared before the point moves, and the manager is
            // notified only after both X and Z are written, so it sees the finished position.
            moTimsLog.Debug("Execute");

            // 寸法線操作クリア
            moTargetFrame.ActiveController.ClearDimesionLineOperation();

            // 位置を変更
            moParameter.DimensionLineDraw.CardinalPoint.X = moTargetPoint.X;
            moParameter.DimensionLineDraw.CardinalPoint.Z = moTargetPoint.Z;

            // 位置変更時の処理
            moTargetFrame.ContAnaManager.OnChangeDimensionLine();

            moTargetFrame.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 編集かどうか
        /// </summary>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// コマンドを戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // 寸法線操作クリア
            moTargetFrame.ActiveController.ClearDimesionLineOperation();

            // 位置を変更
            moParameter.DimensionLineDraw.CardinalPoint.X = moUndoPoint.X;
            // Undo mirrors Execute step for step, using the point captured in the constructor.
            moParameter.DimensionLineDraw.CardinalPoint.Z = moUndoPoint.Z;

            // 位置変更時の処理
            moTargetFrame.ContAnaManager.OnChangeDimensionLine();

            moTargetFrame.FrameContAnaDisplayFrame();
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
            // Returns the frame passed to the constructor, whereas the polar commands return their
            // controller's FrameContAna.
            get { return moTargetFrame; }
        }
        #endregion // メソッド
    }

    #endregion
}
