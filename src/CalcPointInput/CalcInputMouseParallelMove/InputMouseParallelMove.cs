/*
 * Lets the user drag the selected shape on the graph and records the drag as a start and an end
 * point. A press near a point of the selected form list starts the drag: the start and end points
 * are set to the press position, the current drawing is captured as an image, and the curve points
 * of the selection around the press are stored. Each mouse move during the drag redraws the
 * captured image with those curves dashed and shifted to the pointer. On release, a drag of zero
 * length restores the captured image and adds nothing; otherwise OnCalcPointAdd is called.
 * CreateResult returns the two points in an InputMouseParallelMoveResult.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.CadConvert;

using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseParallelMove
{
    /// <summary>
    /// InputMouseParallelMove.cs
    /// 計測データ指定子クラスのうちのマウスでの平行移動を行うクラスです。
    /// </summary>
    /// <remarks>
    /// 機能：マウスでグラフを移動することができます。
    /// </remarks>
    public class InputMouseParallelMove : CalcPointInputType
    {

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> 解析画面 </param>
        public InputMouseParallelMove(FrameContAna oFrameContAna) : base(oFrameContAna)
        {
        }

        #endregion

        #region プロパティ処理

        /// <summary>
        /// マウスカーソル
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get
            {
                //カーソルの移動方向を取得
                if(this.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
                {
                    // A Vertical setting selects the CollationSubstancePointHorizontal cursor; any
                    // other setting selects CollationSubstancePointVertical.
                    return E_CursorType.CollationSubstancePointHorizontal;
                }
                else
                {
                    return E_CursorType.CollationSubstancePointVertical;
                }
            }
        }

        /// <summary>
        /// 計算機の表示
        /// </summary>
        public override bool IsCalculator
        {
            // No calculator: the drag is the only way to enter a move.
            get { return false; }
        }

        /// <summary>
        /// 移動方法
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            get { return true; }
        }

        /// <summary>
        /// カーソルの移動方向の制限
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        /// <summary>
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsMove
        {
            get
            {
                // Stepping is never offered for a drag.
                return false;
            }
        }

        /// <summary>
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                // Undo is never offered; there is no mode to step back from.
                return false;
            }
        }

        #endregion

        #region 描画処理

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="obj"> 解析結果を描画するオブジェクト </param>
        /// <param name="eLayer"> 描画レイヤ </param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// 描画処理の有無
        /// </summary>
        public override bool IsDraw
        {
            get
            {
                // Draw is empty, so nothing needs drawing between picks.
                return  false;
            }
        }

        #endregion

        #region 解析結果生成

        /// <summary>
        /// 解析結果生成
        /// </summary>
        /// <returns> 解析結果 </returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // moMoveEndPoint is set only by a press that starts a drag, so before any drag the
            // static Empty result is returned.
            if(moMoveEndPoint != null)
            {
                // Passes the working point objects; the result constructor calls Copy on its own
                // points with them.
                InputMouseParallelMoveResult oWork = new InputMouseParallelMoveResult(FrameContAna, moMoveStartPoint, moMoveEndPoint);
                return oWork;
            }
            else
            {
                return InputMouseParallelMoveResult.Empty;
            }
        }

        #endregion

        #region 変数定義

        /// <summary>
        /// マウス移動開始座標（内部管理用）
        /// </summary>
        private Point2d moMoveStartPoint = null;

        /// <summary>
        /// マウス移動終了座標（内部管理用）
        /// </summary>
        private Point2d moMoveEndPoint = null;

        /// <summary>
        /// マウスボタン押下状態（内部管理用）
        /// </summary>
        private bool mtIsFormPointDone = false;

        /// <summary>
        /// 移動形状データ
        /// </summary>
        private PointD[][] moPreviewPoints = null;

        /// <summary>
        /// 平行移動する前の描画内容
        /// </summary>
        private Image moIdle = null;

        #endregion

        #region 計測点入力画面説明

        /// <summary>
        /// 計測点入力画面説明
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_InputMouseMove_DragForm_Explanation"; }
        }

        #endregion

        #region マウス操作

        /// <summary>
        /// マウス処理（マウスが押された時）
        /// </summary>
        /// <param name="oDisplayController"> 操作対象の画面 </param>
        /// <param name="oClickPoint"> クリックされた座標値 </param>
        /// <param name="oCursorInputBand"> カーソル取り込み範囲 </param>
        [System.Security.Permissions.SecurityPermissionAttribute(
                 System.Security.Permissions.SecurityAction.LinkDemand, 
                 UnmanagedCode=true)]
        public override void MouseDown(IDisplayController oDisplayController,
                            IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Base handling runs first; a drag starts only when the last result may be modified
            // and the press lies within the input band of a point in the selected form list.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            //最終計測結果では変更できない
            if (!IsLastResultModified)
            {
                // -1 means no selected-form point is near the press, so no drag starts.
                if (ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, oCursorInputBand) != -1)
                {
                    // Start and end are separate objects equal to the press point; MouseMove
                    // changes only the end, so the two differ once the pointer moves.
                    this.moMoveStartPoint = new Point2d(oClickPoint);
                    this.moMoveEndPoint = new Point2d(oClickPoint);
                    // This flag sends MouseMove into drag redrawing and lets MouseUp finish the
                    // drag.
                    this.mtIsFormPointDone = true;



                    // マウスのカーソルを変更
                    oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.FormationMove);

                    //移動中の画像を保存しておく
                    moIdle = FrameContAna.ActiveController.DrawManager.CreateImage();

                    //最初に選択されている領域を描画する
                    this.moPreviewPoints = FrameContAna.ActiveController.DrawManager.FrameLayer.GetCurveDrawPoints(ContAnaManager.FormDataManager.SelectFormPointList(),
                                            (oClickPoint.X + FrameContAna.ActiveController.DrawManager.CurrentViewArea.Width),
                                            (oClickPoint.X - FrameContAna.ActiveController.DrawManager.CurrentViewArea.Width),
                                            (oClickPoint.Z + FrameContAna.ActiveController.DrawManager.CurrentViewArea.Height),
                                            (oClickPoint.Z - FrameContAna.ActiveController.DrawManager.CurrentViewArea.Height),
                                            oClickPoint);
                }
            }
        }

        /// <summary>
        /// マウス処理
        /// </summary>
        /// <param name="oDisplayController"> 操作対象の画面 </param>
        /// <param name="oClickPoint"> クリックされた座標値 </param>
        /// <param name="oCursorInputBand"> カーソル取り込み範囲 </param>
        public override void MouseMove(IDisplayController oDisplayController, 
                                         IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // クリックしていないとき
            if (!this.mtIsFormPointDone)
            {
                // 基底クラスへの処理
                base.MouseMove(oDisplayController, oClickPoint, oCursorInputBand);
                // Without a drag in progress, only the base move handling runs.
                return;
            }

            //現在値を記憶しておく
            this.moMoveEndPoint.Set(oClickPoint);

            //完成品を作成
            using (Bitmap oBmp = new Bitmap(moIdle))
            using (Graphics oIdleG = Graphics.FromImage(oBmp))
            {
                //イメージに合わせてクリップ
                oIdleG.SetClip(this.FrameContAna.ActiveController.DrawManager.ActiveBounds);

                // Drawing goes onto a new Bitmap made from moIdle, so each move starts from the
                // captured image and earlier previews do not pile up; the graph point is converted
                // to a client position and the whole graphics is translated by it.
                PointD oClientPoint = this.FrameContAna.ActiveController.DrawManager.DPtoGP(oClickPoint);

                //移動量を加えて移動中の形状の実描画イメージを作る
                oIdleG.TranslateTransform((float)oClientPoint.X, (float)oClientPoint.Y);

                //点指定した形状の描画
                using (Pen oPen = new Pen(Color.Black, 1.0f))
                {
                    //点線で書く
                    oPen.DashStyle = DashStyle.Dash;

                    // 移動形状
                    foreach (PointD[] oItem in this.moPreviewPoints)
                    {
                        // Each stored point array is drawn as one dashed polyline through
                        // CreateDrawArray, offset by the translation.
                        oIdleG.DrawLines(oPen, CreateDrawArray(oItem));
                    }

                    //完成した画像を表示
                    using (Graphics oDrawG = ((Control)FrameContAna.FrameControl()).CreateGraphics())
                    {
                        // The finished bitmap is painted directly onto the frame control into
                        // ImageDrawRect.
                        oDrawG.DrawImage(oBmp, FrameContAna.ActiveController.ImageDrawRect());
                    }
                }
            }
        }

        /// <summary>
        /// マウス処理
        /// </summary>
        /// <param name="oDisplayController"> 操作対象の画面 </param>
        /// <param name="oClickPoint"> クリックされた座標値 </param>
        /// <param name="oCursorInputBand"> カーソル取り込み範囲 </param>
        public override void MouseUp(IDisplayController oDisplayController, 
                                        PointD oClickPoint, CursorInputBand oCursorInputBand)
        {
            // A release with no drag in progress does nothing.
            if (this.mtIsFormPointDone)
            {
                // State is cleared before the length test so both outcomes end the drag. The test
                // uses the squared distance, e.g. start (3, 4) and end (3, 4) give 0 and count as
                // no move.
                this.moPreviewPoints = null;
                this.mtIsFormPointDone = false;

                //移動距離が０になってしまったら、移動しない
                //マウスで移動したとき、2乗の値で判定
                if (Brasanor.Selrazo.Calc2d.Element.JudgeConstant.IsLengthZero(this.moMoveStartPoint.DistanceSquared(this.moMoveEndPoint)))
                {
                    //形状をもとに戻して描画
                    Graphics oDrawG = ((Control)FrameContAna.FrameControl()).CreateGraphics();
                    // Repaints the captured image to wipe out the dashed preview.
                    oDrawG.DrawImage(moIdle, FrameContAna.ActiveController.ImageDrawRect());

                    //確保領域の解放
                    oDrawG.Dispose();
                    // moIdle is disposed on both paths; the next drag captures a fresh image in
                    // MouseDown.
                    moIdle.Dispose();

                    //計測点を追加せずに、抜ける
                    return;
                }

                //確保領域の解放
                moIdle.Dispose();

                //計測結果に選択形状を登録
                this.OnCalcPointAdd();
            }
        }

        #endregion

    }
}
