/*
 * Applies a coordinate-control element's coordinate settings to the form data as an undoable
 * command, and can also move the view to a reserved position. ExecuteProcess first stores the
 * current view base point and the reserved point. It then copies the element's result coordinate
 * info into the form data through UpdateCoordinateInfo, and either scrolls to the computed offset
 * or raises a view-area change. UndoProcess copies the element's original coordinate info back and
 * scrolls to the base point stored by ExecuteProcess, so ExecuteProcess must run first on the same
 * instance. UpdateProcess reapplies the result coordinates without touching the view.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// コマンド 座標系制御元の要素
    /// </summary>
    public class CommandCoordinateControlElemnt : CommandProcessElement
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 処理開始時 現在の表示基準位置
        /// </summary>
        private PointD moCurrentViewBasePoint;

        /// <summary>
        /// 予約した表示位置
        /// </summary>
        private IRPoint2d moReservedViewPoint;

        /// <summary>
        /// 移動した分の表示位置
        /// </summary>
        private PointD moMovedViewPoint = new PointD();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">表示フレーム</param>
        /// <param name="oCoordinateControlElemnt">座標系制御要素</param>
        public CommandCoordinateControlElemnt(FrameContAna oFrameContAna, CoordinateControlElemnt oCoordinateControlElemnt)
            : base(oFrameContAna, oCoordinateControlElemnt)
        {
        }
        
        /// <summary>
        /// 実行処理
        /// </summary>
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");

            // 現在の表示基準位置を保管
            this.moCurrentViewBasePoint = this.FrameContAna.ActiveController.DrawManager.CurrentViewBasePoint;
            // A null reserved point means nothing was reserved. In that case neither this method
            // nor UndoProcess scrolls; each only raises a view-area change.
            this.moReservedViewPoint = ((CoordinateControlElemnt)this.BaseContAnaProcess).ReservedViewPoint;

            // The offset is taken before the coordinate update and uses the base point captured
            // when the command started. For example, a current X of 100 and a reserved X of 30
            // give a moved X of 70.
            if (this.moReservedViewPoint != null)
            {
                // 予約をした場合は　現在の表示基準位置と予約値の差分を算出
                this.moMovedViewPoint.X = this.moCurrentViewBasePoint.X - this.moReservedViewPoint.X;
                this.moMovedViewPoint.Y = this.moCurrentViewBasePoint.Y - this.moReservedViewPoint.Z;
            }

            // 座標系情報を更新
            this.UpdateCoordinateInfo(((CoordinateControlElemnt)this.BaseContAnaProcess).ResultFormCoordinateInfo);

            if (this.moReservedViewPoint != null)
            {
                // 基準位置をリセット
                this.FrameContAna.ActiveController.DrawManager.ScrollXTo(0);
                this.FrameContAna.ActiveController.DrawManager.ScrollYTo(0);

                // 予約した表示位置に移動
                this.FrameContAna.ActiveController.DrawManager.ScrollXTo(this.moMovedViewPoint.X);
                this.FrameContAna.ActiveController.DrawManager.ScrollYTo(this.moMovedViewPoint.Y);
            }
            else
            {
                this.FrameContAna.ActiveController.CurrentViewAreaChanged();
            }
        }
        
        /// <summary>
        ///  アンドゥ処理
        /// </summary>
        protected override void UndoProcess()
        {
            moTimsLog.Debug("UndoProcess");

            // 座標系を戻す
            this.UpdateCoordinateInfo(((CoordinateControlElemnt)this.BaseContAnaProcess).FormCoordinateInfo);

            // Undo scrolls back to the base point saved at execution, not to the offset, so the
            // view returns to where it was before the command.
            if (this.moReservedViewPoint != null)
            {
                // 表示位置を戻す
                this.FrameContAna.ActiveController.DrawManager.ScrollXTo(this.moCurrentViewBasePoint.X);
                this.FrameContAna.ActiveController.DrawManager.ScrollYTo(this.moCurrentViewBasePoint.Y);
            }
            else
            {
                this.FrameContAna.ActiveController.CurrentViewAreaChanged();
            }
        }

        /// <summary>
        /// 座標系情報 更新処理
        /// </summary>
        /// <param name="oFormCoordinateInfo">座標系情報</param>
        private void UpdateCoordinateInfo(FormCoordinateInfo oFormCoordinateInfo)
        {
            // 状態情報の内容をコピー
            for (int index = 0; index <= 10; index++)
                this.ContAnaManager.FormDataManager.FormDataInfoList[index].CoordinateInfo.Copy(
                    oFormCoordinateInfo.CoordinateInfoList[index]);

            // Bounds are recalculated once, after every entry has been copied. The loop above
            // copies indices 0 through 10, so both lists must hold at least 11 entries.
            this.ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
        }
        /// <summary>
        /// 演算条件を更新処理
        /// </summary>
        /// <param name="tCalcCondChange"></param>
        public override void UpdateProcess(bool tCalcCondChange)
        {
            // Unlike ExecuteProcess, this reapplies the result coordinates without scrolling and
            // without raising a view-area change.
            moTimsLog.Debug("UpdateProcess");
            // 座標系情報を更新
            this.UpdateCoordinateInfo(((CoordinateControlElemnt)this.BaseContAnaProcess).ResultFormCoordinateInfo);
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        public override void DeleteProcess()
        {
           
        }
    }
}
