/*
 * Lets the user rotate the selected form by dragging with the mouse, and turns the drag into three
 * points: the rotation center, the start and the end of the drag. A drag starts in MouseDown only
 * when the press hits a selected form point. MouseDown then fixes the center to the first selected
 * form point, takes a snapshot of the screen image and fetches the form's curves as preview point
 * arrays. While the flag mtIsFormPointDone is set, MouseMove redraws the snapshot with the curves
 * rotated by the angle swept around the center. MouseUp clears the flag, disposes the snapshot and
 * calls OnCalcPointAdd unless the pointer never moved. CreateResult packs the three points into an
 * InputMouseRotationMoveResult, or returns the shared empty result while no end point exists.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseRotationMove
{
    /// <summary>
    /// ポイント算出入力タイプ:[マウス回転移動]クラス
    /// </summary>
    public class InputMouseRotationMove
        : CalcPointInputType
    {
        #region - メンバー変数 -

        /// <summary>
        /// 回転開始点
        /// </summary>
        private Point2d moRotationStartPoint;
        /// <summary>
        /// 回転中心点
        /// </summary>
        private Point2d moRotationCenter = new Point2d();
        /// <summary>
        /// プレビュー表示:移動フォーム点選択の有無
        /// </summary>
        private bool mtIsFormPointDone;
        /// <summary>
        /// プレビュー表示:回転終了点
        /// </summary>
        private Point2d moRotationEndPoint;
        /// <summary>
        /// プレビュー表示:保存用画像
        /// </summary>
        private Image moIdle;
        /// <summary>
        /// プレビュー表示:座標系の点群
        /// </summary>
        private PointD[][] moPreviewPoints;

        #endregion

        #region - [コンストラクタ] -
        /// <summary>
        /// ポイント算出入力タイプ:[マウス回転移動]の新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna"></param>
        public InputMouseRotationMove(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }
        #endregion

        #region - プロパティ -

        /// <summary>
        /// マウスポインタの形状
        /// </summary>
        /// <returns>マウスポインタの形状</returns>
        public override E_CursorType MousePointerType
        {
            // Picks the small circle cursor when CursorVerticalHorizontal is 0, and the normal
            // circle cursor for any other value.
            get
            {
                if (CursorVerticalHorizontal == 0)
                {
                    return E_CursorType.FormPointCircleSmall;
                }
                else
                {
                    return E_CursorType.FormPointCircle;
                }
            }
        }
        /// <summary>
        /// 計算機可能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCalculator { get { return false; } }

        /// <summary>
        /// カーソル縦横線機能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorVerticalHorizontal { get { return true; } }

        /// <summary>
        /// カーソル：規定外カーソルの位置へ移動の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorStandardLimitless { get { return false; } }


        /// <summary>
        /// 移動可否
        /// </summary>
        /// <returns>trueの場合移動可能</returns>
        public override bool IsMove { get { return false; } }

        /// <summary>
        /// 一つ前に戻る可否
        /// </summary>
        /// <returns>trueの場合一つ前に戻れる</returns>
        public override bool IsUndo { get { return false; } }
        #endregion

        #region - メソッド -

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">対象レイヤー</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {

        }

        /// <summary>
        /// クリック時に描画するかどうかの可否
        /// </summary>
        /// <returns>trueの場合描画する</returns>
        public override bool IsDraw { get { return false; } }

        /// <summary>
        /// 算出結果情報に設定する算出結果オブジェクト作成
        /// </summary>
        /// <returns>算出結果オブジェクト</returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // moRotationEndPoint stays null until a MouseDown hits a selected form point, so
            // before any drag the shared Empty result is returned instead of a new instance.
            if (moRotationEndPoint != null)
            {
                InputMouseRotationMoveResult oResult = new InputMouseRotationMoveResult(FrameContAna, moRotationCenter, moRotationStartPoint, moRotationEndPoint);
                return oResult;
            }
            return InputMouseRotationMoveResult.Empty;
        }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_InputMouseMove_DragForm_Explanation"; }
        }
        #endregion

        #region - イベント -

        #region - マウス操作関連 -

        /// <summary>
        /// マウスクリック時の動作
        /// </summary>
        /// <param name="oDisplayController">描画管理</param>
        /// <param name="oClickPoint">クリック時の座標</param>
        /// <param name="oCursorInputBand">カーソルの入力帯</param>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base class handles the press first; a drag is only set up after that, and only
            // while IsLastResultModified is false.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified == false)
            {
                // SearchFormPoint looks for the click among the selected form points within the
                // cursor input band; -1 means no hit, in which case no drag starts and the flag
                // stays false.
                int iIndex = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, oCursorInputBand);
                if (iIndex != -1)
                {
                    // The center is always the first selected form point, not the one that was
                    // hit. Start and end both begin at the click, so a click without movement
                    // leaves them equal, which MouseUp checks for.
                    moRotationCenter = new Point2d(ContAnaManager.FormDataManager.SelectFormPoint(0));
                    moRotationStartPoint = new Point2d(oClickPoint);
                    moRotationEndPoint = new Point2d(oClickPoint);
                    // A zero radius would make the start vector zero and leave no defined angle in
                    // MouseMove, so the press is dropped: the start point is cleared and
                    // mtIsFormPointDone stays false, so MouseMove and MouseUp skip the drag logic.
                    if (moRotationCenter.Distance(moRotationStartPoint).IsZero())
                    {
                        moRotationStartPoint = null;
                        return;
                    }
                    // From here the drag is live; MouseMove and MouseUp act on it only while this
                    // flag is true.
                    mtIsFormPointDone = true;
                    oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.Arrow);

                    // Snapshot of the screen before the drag. Every MouseMove draws on a fresh
                    // copy of it, so earlier preview frames never pile up on screen. MouseUp
                    // disposes it.
                    moIdle = FrameContAna.ActiveController.DrawManager.CreateImage();
                    // dR becomes the largest distance from the click to a corner of the visible
                    // area; starting at double.MinValue makes the first corner always win.
                    // Example: an area of 0..100 by 0..50 and a click at (10,10) give corner
                    // distances of about 14.1, 41.2, 90.6 and 98.5, so dR is about 98.5.
                    double dR = double.MinValue;
                    RectangleD oScreen = FrameContAna.ActiveController.DrawManager.CurrentViewArea;
                    Point2d[] oPanelRect = new Point2d[] {
                    new Point2d(oScreen.Left,oScreen.Top),
                    new Point2d(oScreen.Left,oScreen.Bottom),
                    new Point2d(oScreen.Right,oScreen.Top),
                    new Point2d(oScreen.Right,oScreen.Bottom)
                   };

                    foreach (Point2d oPanelPoint in oPanelRect)
                    {
                        double dTemp = oClickPoint.Distance(oPanelPoint);
                        if (dTemp > dR) dR = dTemp;
                    }

                    // The curves are requested for a square of half side dR around the click,
                    // which contains the whole visible area. The first range comes from X and the
                    // second from Z, and moRotationCenter is passed along.
                    moPreviewPoints = FrameContAna.ActiveController.DrawManager.FrameLayer.GetCurveDrawPoints(
                                                            ContAnaManager.FormDataManager.SelectFormPointList(),
                                                            oClickPoint.X + dR, oClickPoint.X - dR,
                                                            oClickPoint.Z + dR, oClickPoint.Z - dR, moRotationCenter);
                }
            }
        }

        /// <summary>
        /// マウスムーブ時の動作
        /// </summary>
        /// <param name="oDisplayController">描画管理</param>
        /// <param name="oClickPoint">移動時の座標</param>
        /// <param name="oCursorInputBand">カーソルの入力帯</param>
        public override void MouseMove(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Without an active drag, the base class handles the move as usual.
            if (!mtIsFormPointDone)
            {
                base.MouseMove(oDisplayController, oClickPoint, oCursorInputBand);

                return;
            }

            // The end point is updated in place on each move, so CreateResult later uses the last
            // pointer position.
            moRotationEndPoint.Set(oClickPoint);

            // Each move makes a new bitmap copy of the snapshot; the copy and its Graphics are
            // disposed when the call ends.
            using (Bitmap oBitmap = new Bitmap(moIdle))
            {
                using (Graphics oGraphics = Graphics.FromImage(oBitmap))
                {
                    // Preview lines falling outside ActiveBounds are clipped.
                    oGraphics.SetClip(FrameContAna.ActiveController.DrawManager.ActiveBounds);

                    //計算　オブジェクトへの回転量
                    PointD oEndPoint = FrameContAna.ActiveController.DrawManager.DPtoGP(oClickPoint);
                    // All three points go through the same DPtoGP conversion, so the two vectors
                    // below are measured in one coordinate space.
                    PointD oStartPoint = FrameContAna.ActiveController.DrawManager.DPtoGP(moRotationStartPoint);
                    PointD oCenter = FrameContAna.ActiveController.DrawManager.DPtoGP(moRotationCenter);
                    double dRotation;
                    Vector2d oVec1, oVec2;
                    // These are the vectors from the center to the start and to the end. The angle
                    // between them is normalised by Normal360 and turned from radians into
                    // degrees. Example: an angle of π/2 radians becomes (π/2 / π) * 180 = 90
                    // degrees.
                    oVec1 = new Vector2d(oStartPoint.X - oCenter.X, oStartPoint.Y - oCenter.Y);
                    oVec2 = new Vector2d(oEndPoint.X - oCenter.X, oEndPoint.Y - oCenter.Y);
                    Angle2d oAngle = new Angle2d(oVec1.Angle(oVec2));
                    oAngle.Normal360();
                    dRotation = (float)((oAngle.Angle / Math.PI) * 180);

                    // The transform translates and then prepends the rotation, so each preview
                    // point is first rotated about the local origin and then shifted by oCenter.
                    // The curves therefore turn about the center point.
                    oGraphics.TranslateTransform((float)oCenter.X, (float)oCenter.Y);
                    oGraphics.RotateTransform((float)dRotation,
                                              MatrixOrder.Prepend);

                    // Dashed black one-pixel lines mark the preview.
                    using (Pen oPen = new Pen(Color.Black, 1.0F))
                    {
                        oPen.DashStyle = DashStyle.Dash;

                        // Each preview array is drawn as one connected polyline after
                        // CreateDrawArray converts it.
                        foreach (PointD[] oPoints in moPreviewPoints)
                        {
                            oGraphics.DrawLines(oPen, CreateDrawArray(oPoints));
                        }
                        // The finished frame is painted straight onto the frame control inside
                        // ImageDrawRect, rather than through a repaint.
                        using (Graphics gra = ((System.Windows.Forms.Control)(FrameContAna.FrameControl())).CreateGraphics())
                        {

                            gra.DrawImage(oBitmap, FrameContAna.ActiveController.ImageDrawRect());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マウスアップ時の動作
        /// </summary>
        /// <param name="oDisplayController">描画管理</param>
        /// <param name="oClickPoint">クリック時の座標</param>
        /// <param name="oCursorInputBand">カーソルの入力帯</param>
        public override void MouseUp(IDisplayController oDisplayController, PointD oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Only a drag begun in MouseDown is finished here. The flag and the preview points are
            // cleared first, so any later move goes back to the base handling.
            if (mtIsFormPointDone)
            {
                mtIsFormPointDone = false;
                moPreviewPoints = null;

                // Equal start and end mean the pointer never moved. The snapshot is painted back
                // over the last preview frame and then disposed, and no point is added.
                if (moRotationStartPoint.DistanceSquared(moRotationEndPoint).IsLengthZero())
                {
                    Graphics oGraphics = ((System.Windows.Forms.Control)(FrameContAna.FrameControl())).CreateGraphics();
                    oGraphics.DrawImage(moIdle, FrameContAna.ActiveController.ImageDrawRect());
                    oGraphics.Dispose();
                    moIdle.Dispose();
                    return;
                }
                // After a real drag the snapshot is released and OnCalcPointAdd is raised;
                // moRotationEndPoint keeps the last moved position.
                moIdle.Dispose();
                OnCalcPointAdd();
            }
        }

        #endregion

        #endregion
    }
}
