/*
 * Handles the drawing side of the display controller. It converts data coordinates to zoomed
 * graphics coordinates and back, runs an interactive rubber-band rectangle, and creates, rescales
 * and disposes the main and overview draw managers along with the cached image. It also recomputes
 * the view rectangle and display zoom from the draw area size. DocumentZoom sets the scale used by
 * ActiveZoomBounds and RectTracker, and it is pinned to 1 whenever manual measurement is
 * available. The draw managers must exist, via CreateDrawManager, before anything reads
 * DrawManager, and DeleteDrawManager snapshots their size, data area, view and zoom before
 * disposing them. Small holder classes at the end carry line, arc and label data and a rectangle
 * result.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    public abstract partial class DisplayController : DisposableType, IEventCancellation,IDisplayController,IResultDrawControl,IElementSelectionControl
    {
        private static float ErrorBandHeight = 31;
        private static float ErrorBandWidth = 10;

        /// <summary>
        /// The logger is bound to the declaring type found by reflection, so log entries carry this
        /// class's name.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region プロパティ
        /// <summary>
        /// 表示に使用するZoom倍率
        /// </summary>
        public float DocumentZoom
        {
            // Uses the document control's zoom only when manual measurement is not available.
            // Otherwise the zoom is 1, so manual measurement always works on an unscaled page.
            get
            {
                // AfterMigでは、手動測定はページ表示してはいけない
                if (!this.FrameContAna.ContAnaManager.IsAvailableManual)
                {
                    return this.FrameContAna.Document.DocumentControl.Zoom;
                }

                return 1.0f; // Zoom倍率は強制的に1倍で固定
            }
        }
        public Rectangle ActiveZoomBounds
        {
            // Scales the draw manager's active bounds by DocumentZoom, truncating each field
            // through an int cast. For example, X=101 at zoom 1.5 gives 151.5, which becomes 151,
            // so edges can shift by up to one pixel.
            get
            {
                // Rectangle is a struct, so this local copy is scaled without touching the draw
                // manager's own bounds.
                Rectangle oRectangle = moDrawManager.ActiveBounds;
                oRectangle.X = (int)(oRectangle.X * DocumentZoom);
                oRectangle.Y = (int)(oRectangle.Y * DocumentZoom);
                oRectangle.Width = (int)(oRectangle.Width * DocumentZoom);
                oRectangle.Height = (int)(oRectangle.Height * DocumentZoom);

                return new Rectangle(oRectangle.Location, oRectangle.Size);
            }
        }
        #endregion

        #region public methodes

        #region RectTrackerの表示制御

        /// <summary>
        /// DrawDocumentで行われるZoom変換を行うためのLayerのデータ上の400dpi設定の矩形
        /// </summary>
        public Rectangle ImageDrawRect()
        {
            // Passing null makes the overload use the frame's stored pixel rectangles rather than
            // sizes measured against a Graphics.
            return this.ImageDrawRect(null);
        }
        public Rectangle ImageDrawRect(Graphics oGraphics)
        {
            // With a Graphics, the size is measured against that Graphics; the origin is always
            // (0,0) and only the size varies.
            if (oGraphics != null)
            {
                // The zoomed size is used under the same condition that makes DocumentZoom return
                // the document zoom, so the two stay consistent.
                if (!this.FrameContAna.ContAnaManager.IsAvailableManual)  // AfterMigで手動測定矩形表示の場合の対応
                {
                    return new Rectangle(
                        new Point(0, 0),
                        this.FrameContAna.InnerRectanglePixelZoomGraphics(oGraphics).Size
                        );
                }
                return new Rectangle(new Point(0, 0),
                    this.FrameContAna.InnerRectanglePixelGraphics(oGraphics).Size);
            }
            if (!this.FrameContAna.ContAnaManager.IsAvailableManual)  // AfterMigで手動測定矩形表示の場合の対応
            {
                return new Rectangle(
                    new Point(0, 0), 
                    this.FrameContAna.InnerRectanglePixelZoom.Size
                    );
            }
            return new Rectangle(new Point(0, 0), this.FrameContAna.InnerRectanglePixel.Size);
        }

        /// <summary>
        /// Always the unzoomed size, whatever the measurement mode; ResetDrawManager sizes the draw
        /// manager from this.
        /// </summary>
        public Rectangle ImageDrawRectNoZoom()
        {
            return new Rectangle(new Point(0, 0), this.FrameContAna.InnerRectanglePixel.Size);
        }

        public Rectangle ImageDrawRectNoZoom(Graphics oGraphics)
        {
            return oGraphics != null ? new Rectangle(new Point(0, 0),
                this.FrameContAna.InnerRectanglePixelGraphics(oGraphics).Size) : new Rectangle(new Point(0, 0),
                    this.FrameContAna.InnerRectanglePixel.Size);
        }
        #endregion

        /// <summary>
        /// LinkDemand requires the immediate caller to hold unmanaged-code permission when the call
        /// is linked.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public ContainRectangleD RectTracker(IRPoint2d oStartPosition, E_BasePointLocation eBasePosition, double dX, double dZ, double dStartWidth, double dStartHeight)
        {
            // The cursor origin goes through this instance's DPtoGP, while the band corners below
            // use DrawManager.DPtoGP; all three are then multiplied by the zoom.
            PointD oCursorOrgPoint = DPtoGP(oStartPosition);/*ダブルバッファ画像上位置取得*/
            // グラフィック座標
            oCursorOrgPoint.X *= FrameContAna.ActiveController.DocumentZoom;
            oCursorOrgPoint.Y *= FrameContAna.ActiveController.DocumentZoom;

            // The initial band spans data (dX,dZ) to (dX+width, dZ+height). For example, graphic
            // corners (10,20) and (40,60) at zoom 2 become the rectangle (20,40,60,80).
            PointD oStartOffsetPoint = DrawManager.DPtoGP(new PointD(dX, dZ));
            oStartOffsetPoint.X *= FrameContAna.ActiveController.DocumentZoom;
            oStartOffsetPoint.Y *= FrameContAna.ActiveController.DocumentZoom;

            PointD oEndOffsetPoint = DrawManager.DPtoGP(new PointD(dX + dStartWidth, dZ + dStartHeight));
            oEndOffsetPoint.X *= FrameContAna.ActiveController.DocumentZoom;
            oEndOffsetPoint.Y *= FrameContAna.ActiveController.DocumentZoom;

            // The zoomed active bounds are passed to the tracker as the area the band is confined
            // to.
            Rectangle oDisplayBounds = FrameContAna.ActiveController.ActiveZoomBounds;

            RectangleD oRubberBand = new RectangleD(oStartOffsetPoint.X,
                oStartOffsetPoint.Y,
                oEndOffsetPoint.X - oStartOffsetPoint.X,
                oEndOffsetPoint.Y - oStartOffsetPoint.Y);

            RectTracker oTracker = new RectTracker();
            // A false result means no band was produced, so the caller gets null instead of a
            // rectangle.
            if (!oTracker.TrackRubberBand(FrameContAna.FrameControl(),
                Rectangle.Round(oRubberBand.ConvertToRectangleF),
                true,
                Point.Round(oCursorOrgPoint.ConvertToPointF),
                eBasePosition,
                oDisplayBounds))
            {
                /*追跡枠は作成されない*/
                return null;
            }

            RectangleD oSelected;
            /*ダブルバッファ画像上位置取得*/
            oStartOffsetPoint.X = oTracker.Rect.X / FrameContAna.ActiveController.DocumentZoom;
            oStartOffsetPoint.Y = oTracker.Rect.Y / FrameContAna.ActiveController.DocumentZoom;
            oEndOffsetPoint.X = oTracker.Rect.Right / FrameContAna.ActiveController.DocumentZoom;
            oEndOffsetPoint.Y = oTracker.Rect.Bottom / FrameContAna.ActiveController.DocumentZoom;

            oStartOffsetPoint = DrawManager.GPtoDP(oStartOffsetPoint);
            oEndOffsetPoint = DrawManager.GPtoDP(oEndOffsetPoint);
            oSelected = new RectangleD(oStartOffsetPoint.X,
                oStartOffsetPoint.Y,
                oEndOffsetPoint.X - oStartOffsetPoint.X,
                oEndOffsetPoint.Y - oStartOffsetPoint.Y);

            // Dragging past the base point, or an axis that runs the other way between the two
            // spaces, leaves a negative extent. Normalising makes X the low edge: X=50 with
            // Width=-30 becomes X=20 with Width=30.
            if (oSelected.Width < 0)
            {
                oSelected.X += oSelected.Width;
                oSelected.Width *= -1;
            }

            if (oSelected.Height < 0)
            {
                oSelected.Y += oSelected.Height;
                oSelected.Height *= -1;
            }

            // A non-null wrapper therefore always holds a rectangle with non-negative width and
            // height.
            return new ContainRectangleD(oSelected);
        }

        #region 追跡点表示制御

        /// <summary>
        /// レイヤーに座標配列を、線で描画する
        /// </summary>
        /// <param name="eLayer">レイヤーの識別子</param>
        /// <param name="oPoints">描画する座標配列</param>
        /// <param name="eDashStyle">線種</param>
        /// <param name="fPenWidth">線幅</param>
        /// <param name="oColor">色</param>
        public void DrawCurve(E_TargetLayer eLayer, IRPointArray2d oPoints, DashStyle eDashStyle, float fPenWidth, Color oColor)
        {
            // Resolves the layer from the enum and delegates drawing entirely to that layer's
            // control.
            IDrawControl oControl = this.LayerFromEnum(eLayer);

            oControl.DrawCurve(oPoints, oColor, fPenWidth, eDashStyle);
        }

        /// <summary>
        /// 測定点を描画する
        /// </summary>
        /// <param name="eLayer">指定するレイヤーの識別子</param>
        /// <param name="iIndex">現行オブジェクトを基準index番目のオブジェクト</param>
        /// <param name="eType">点の種類</param>
        /// <param name="oColor">点の色</param>
        public virtual void DrawCollationCalcPoint(E_TargetLayer eLayer, int iIndex, E_DotType eType, Color oColor)
        {

        }

        /// <summary>
        /// 照合候補点を描画する
        /// </summary>
        /// <param name="eLayer">指定するレイヤーの識別子</param>
        /// <param name="iIndex">選択した照合要素を基準とした候補の順位</param>
        /// <param name="oColor">候補点の色</param>
        /// <param name="fSize">候補点の距離の大きさ</param>
        public virtual void DrawCollationPoint(E_TargetLayer eLayer, int iIndex, Color oColor, float fSize)
        {

        }

        /// <summary>
        /// 照合点のラベルを描画する
        /// </summary>
        /// <param name="eLayer">指定するレイヤーの識別子</param>
        /// <param name="sLabel">候補点ラベル</param>
        /// <param name="iIndex">選択した照合要素を基準とした候補の順位</param>
        /// <param name="oColor">候補ラベルの色</param>
        /// <param name="oFont">候補ラベルのフォント</param>
        public virtual void DrawCollationPointLabel(E_TargetLayer eLayer, string sLabel, int iIndex, Color oColor, Font oFont)
        {

        }

        /// <summary>
        /// The advised direction for a slight correction move, as returned by JudgeSlightMove.
        /// </summary>
        public enum E_SlightMove
        {
            SlightMoveFoward = 0,
            SlightMoveBack
        }
        /// <summary>
        /// 寸法を描画
        /// </summary>
        /// <param name="eLayer">指定するレイヤーの識別子</param>
        /// <param name="iIndex">現行オブジェクトを基準index番目のオブジェクト</param>
        /// <param name="oOffsetPoint">寸法の位置</param>
        /// <param name="sText">寸法文字列</param>
        /// <param name="oColor">寸法ラインの色</param>
        /// <param name="oTextColor">寸法文字列の</param>
        /// <param name="fLineWidth">搬送ラインの太さ</param>
        /// <param name="oFont">寸法文字列のフォント</param>
        /// <returns>寸法の接続点</returns>
        public virtual SelectDimensionLineTextLine DrawCollationFixedPosition(E_TargetLayer eLayer, int iIndex, IRPoint2d oOffsetPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            return null;
        }

        /// <summary>
        /// 補正値のみずれる方向をアドバイスする
        /// </summary>
        protected E_SlightMove JudgeSlightMove(IRPoint2d oStartPosition, IRPoint2d oEndPosition)
        {
            // The default is forward, and it switches to back only when the start lies beyond the
            // end along the wiring direction.
            E_SlightMove eMove = E_SlightMove.SlightMoveFoward;

            // A setting of 0 means horizontal wiring: X decides, and Z breaks a tie. Any other
            // value falls to the vertical branch.
            if (ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal == 0)	//OperationCondの配線方向の状態に依存
            {
                if (oStartPosition.X > oEndPosition.X)//状態0は配線方向が、水平で前進
                {
                    eMove = E_SlightMove.SlightMoveBack;
                }
                else if (oStartPosition.X == oEndPosition.X)
                {
                    // Equal X falls back to Z, so start (5,3) and end (5,1) give back. Identical
                    // points stay forward.
                    if (oStartPosition.Z > oEndPosition.Z)
                    {
                        eMove = E_SlightMove.SlightMoveBack;
                    }
                }
            }
            else
            {
                // Vertical wiring swaps the roles: Z decides and X breaks a tie. For example,
                // start (2,4) and end (7,1) give back because 4>1.
                if (oStartPosition.Z > oEndPosition.Z)//状態１は配線方向が、垂直で前進
                {
                    eMove = E_SlightMove.SlightMoveBack;
                }
                else if (oStartPosition.Z == oEndPosition.Z)
                {
                    if (oStartPosition.X > oEndPosition.X)
                    {
                        eMove = E_SlightMove.SlightMoveBack;
                    }
                }
            }
            return eMove;
        }
        #endregion

        /// <summary>
        /// drawmanagerのサイズを決めている関数
        /// </summary>
        public void CreateDrawManager()
        {
            // If any step fails, the partially created managers are disposed and nulled before
            // rethrowing, so no half-built pair is left in the fields.
            try
            {
                moDrawManager = CreateContAnaDrawManager();
                // The overview manager starts at a fixed 100x100 and is linked to the main
                // manager, so the main manager must be created first.
                moOverviewDrawManager = DataOverviewDrawManager.Create(new Size(100, 100), moDrawManager);

                SetDrawManagerSize();

                // The data area is applied only after sizing.
                DrawManager.DataArea = moDrawManagerDataArea;

                SetViewRectangle();     /*デバイス情報のデザイン追加に関連した表示エリアの座標調整*/
            }
            catch (Exception)
            {
                if (moDrawManager != null)
                {
                    moDrawManager.Dispose();
                    moDrawManager = null;
                }
                if (moOverviewDrawManager != null)
                {
                    moOverviewDrawManager.Dispose();
                    moOverviewDrawManager = null;
                }

                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// 終了処理用
        /// </summary>
        public void DeleteDrawManager(bool tDeleteImage)
        {
            // Size, data area, view rectangle and X/Y zoom are saved into properties before both
            // managers are disposed below.
            DrawManagerSize = DrawManager.Size;
            DrawManagerDataArea = DrawManager.DataArea;
            ViewRectagle = DrawManager.CurrentViewArea;
            DispZoom = new PointD(DrawManager.XDataZoom, DrawManager.YDataZoom);

            // Neither field is checked for null, so this needs a prior successful
            // CreateDrawManager.
            moOverviewDrawManager.Dispose();
            moOverviewDrawManager = null;
            moDrawManager.Dispose();
            moDrawManager = null;
            // The cached image survives unless tDeleteImage is true, so a caller can rebuild the
            // managers and keep the image.
            if (tDeleteImage
                && moImage != null)
            {
                moImage.Dispose();
                moImage = null;
            }
        }

        internal void ResetDrawManager(Graphics oGraphics)
        {
            // Does nothing when the Graphics is already at 96 dpi; any other DPI rebuilds the
            // manager at 96.
            if (oGraphics.DpiX == 96)
            {
                return;
            }

            float fNewDpi = 96;

            // Every layer is flagged for redraw, because resizing invalidates what they hold.
            UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            DrawManager.SetSize(ImageDrawRectNoZoom().Size,
                                fNewDpi,
                                AllAreaDisplay);

            // Rescales the data zoom from the old DPI to the new one; for example, a zoom of 3 at
            // mfDpi 300 becomes 3/300*96 = 0.96. This must run before mfDpi is overwritten.
            double dXZoom = DrawManager.XDataZoom / mfDpi * fNewDpi;
            double dYZoom = DrawManager.YDataZoom / mfDpi * fNewDpi;

            DrawManager.ZoomData(dXZoom, dYZoom);

            mfDpi = fNewDpi;

            if (moImage != null)
            {
                moImage.Dispose();
                moImage = null;
            }
            // The old image is disposed first, then a new one is created for the given Graphics at
            // the new size.
            moImage = DrawManager.CreateImage(oGraphics);
        }

        /// <summary>
        /// DrawEReferenceDataを追加した場合に、紐付けされているDataAreaに合わせて、
        /// DataDispZoom.X(Y)×DataArea=ViewRectagle.Width(Height)となるようにViewRectagleがなれば、
        /// DataDispZoomを元に戻し,ViewRectagleがなれば、
        /// DataDispZoomの値は現状のままで、DataDispZoomＸと乖離が出ないようにセットして、
        /// 端面を動かさずに基準データの表示矩形を示すようにする。
        /// </summary>
        internal void UpdateReferenceDataDisp(FrameContAna oFrameContAna)
        {
            // In proportional mode, the width-based zoom is kept and only the view height changes,
            // so both axes share one micrometre-per-view ratio.
            if (IsProportional) //等倍数
            {
                // The data area is the whole draw manager size when the full area is shown,
                // otherwise that size minus the data margins.
                Size oDataArea;
                if (AllAreaDisplay)
                {
                    oDataArea = DrawManagerSize;
                }
                else
                {
                    oDataArea = new Size(DrawManagerSize.Width - (ContAnaDrawManager.DataMargins.Left + ContAnaDrawManager.DataMargins.Right),
                        DrawManagerSize.Height - (ContAnaDrawManager.DataMargins.Top + ContAnaDrawManager.DataMargins.Bottom));
                }

                // PixeltoUM converts pixels to micrometres, and the zoom is data micrometres per
                // view unit.
                double fDataWidthUm = oDataArea.Width.PixeltoUM();
                double fWDispZoom = fDataWidthUm / ViewRectagle.Width;

                double fDataHeightUm = oDataArea.Height.PixeltoUM();
                double fHDispZoom = fDataHeightUm / ViewRectagle.Height;

                // For example, a 1000 µm data width over a view width of 500 gives 2, and a 600 µm
                // data height then sets the view height to 300. X, Y and Width are kept, so the
                // origin edge does not move.
                if (!JudgeConstant.IsEqual(fWDispZoom, fHDispZoom))
                {
                    ViewRectagle = new RectangleD(ViewRectagle.X, ViewRectagle.Y, ViewRectagle.Width, (fDataHeightUm / fWDispZoom));
                }
            }
            else //非倍数
            {
                //トップのメーターヘッダが表示されている場合の処理
                int iDataAreaHeight;
                int iDataAreaWidth;
                // In non-proportional mode, both values are taken from DrawManagerSize.Height.
                if (AllAreaDisplay)
                {
                    iDataAreaHeight = DrawManagerSize.Height;
                    iDataAreaWidth = DrawManagerSize.Height;
                }
                else
                {
                    // The first height excludes the top meter header and the bottom margin; the
                    // second excludes the top and bottom data margins.
                    int iMeterHeadHeight = oFrameContAna.TopScaleHeight();	//TOP上部のメータヘッダーの高さを取得
                    iDataAreaHeight = DrawManagerSize.Height - (iMeterHeadHeight + ContAnaDrawManager.DataMargins.Bottom);
                    iDataAreaWidth = DrawManagerSize.Height - (ContAnaDrawManager.DataMargins.Top + ContAnaDrawManager.DataMargins.Bottom);
                }

                // The zoom comes from the header-adjusted height over the current view height,
                // then the view height is rescaled to the margin-based height. For example, 800 µm
                // over 400 gives 2, and 900 µm then gives a view height of 450.
                double fWDispZoom = iDataAreaHeight.PixeltoUM() / ViewRectagle.Height;
                double fHDataUm = iDataAreaWidth.PixeltoUM();

                ViewRectagle = new RectangleD(ViewRectagle.X, ViewRectagle.Y, ViewRectagle.Width, (fHDataUm / fWDispZoom));
            }
        }

        /// <summary>
        /// データ表示エリアにおけるズーム倍率数を算出しメンバーに上書きする
        /// </summary>
        internal virtual void UpdateDataDispZoomVal()
        {
            double x = 0;
            double y = 0;
            Size oDataArea;

            if (AllAreaDisplay)
            {
                oDataArea = DrawManagerSize;
            }
            else
            {
                oDataArea = new Size(DrawManagerSize.Width - (ContAnaDrawManager.DataMargins.Left + ContAnaDrawManager.DataMargins.Right),
                    DrawManagerSize.Height - (ContAnaDrawManager.DataMargins.Top + ContAnaDrawManager.DataMargins.Bottom));
            }

            // The Y zoom always comes from height, and X copies it unless the display is
            // non-proportional.
            double fHeightDataUm = oDataArea.Height.PixeltoUM();
            y = fHeightDataUm / ViewRectagle.Height;
            x = y;

            // For example, a 2000x1000 µm area with a 400x250 view gives y=4; proportional mode
            // also gives x=4, while non-proportional mode gives x=2000/400=5.
            if (!IsProportional)
            {
                double fWidthDataUm = oDataArea.Width.PixeltoUM();
                x = fWidthDataUm / ViewRectagle.Width;
            }
            // Only DispZoom is written here; the draw manager itself is not touched.
            DispZoom = new PointD(x, y);
        }

        /// <summary>
        /// Cursor hooks that do nothing here; derived controllers can override them.
        /// </summary>
        internal virtual void CursorPositionNextStatus()
        {
        } 

        internal virtual void SetCursorOriginDeltaPosition()
        {
        }

        internal virtual void ClearCursorOriginDeltaPosition()
        {            
        }
        #endregion
    }

    /// <summary>
    /// A read-only holder for one line segment, its colour and width, and an optional text label.
    /// </summary>
    public class TextLine
    {
        private IRPoint2d moStartPoint;
        private IRPoint2d moEndPoint;

        private Color moColor;
        private float mfLineWidth;

        private TextInfo moTextInfo;

        public IRPoint2d StartPoint
        {
            get
            {
                return moStartPoint;
            }
        }

        public IRPoint2d EndPoint
        {
            get
            {
                return moEndPoint;
            }
        }

        public Color Color
        {
            get
            {
                return moColor;
            }
        }

        public float LineWidth
        {
            get
            {
                return mfLineWidth;
            }
        }

        public TextInfo TextInfo
        {
            get
            {
                return moTextInfo;
            }
        }

        /// <summary>
        /// The point and TextInfo references are stored as given, without copying.
        /// </summary>
        public TextLine(IRPoint2d oStarPoint,IRPoint2d oEndPoint,Color oColor,float fLineWidth,
            TextInfo oTextInfo)
        {
            moStartPoint = oStarPoint;
            moEndPoint = oEndPoint;

            moColor = oColor;
            mfLineWidth = fLineWidth;

            moTextInfo = oTextInfo;
        }
    }

    /// <summary>
    /// An arc with its colour, width and label; the arc can be replaced later by Join.
    /// </summary>
    public class TextArc
    {
        private Arc moArc;

        private Color moColor;
        private float mfLineWidth;

        private TextInfo moTextInfo;

        public Arc Arc
        {
            get
            {
                return moArc;
            }
        }

        public Color Color
        {
            get
            {
                return moColor;
            }
        }

        public float LineWidth
        {
            get
            {
                return mfLineWidth;
            }
        }

        public TextInfo TextInfo
        {
            get
            {
                return moTextInfo;
            }
        }

        public TextArc(Arc oArc, Color oColor, float fLineWidth, TextInfo oTextInfo)
        {
            moArc = oArc;

            moColor = oColor;
            mfLineWidth = fLineWidth;

            moTextInfo = oTextInfo;
        }

        /// <summary>
        /// The radius is the centre-to-start distance; the end point is not checked against it.
        /// </summary>
        public TextArc(IRPoint2d oCenterPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint,
            Color oColor, float fLineWidth, TextInfo oTextInfo)
            : this(new Arc(oStartPoint, oEndPoint, oCenterPoint.Distance(oStartPoint), oCenterPoint), oColor, fLineWidth, oTextInfo)
        {
        }

        /// <summary>
        /// Each PointF's Y becomes the Point2d's second coordinate, which the rest of the code
        /// reads as Z.
        /// </summary>
        public TextArc(IRPoint2d oCenterPoint, PointF oStartPoint, PointF oEndPoint,
            Color oColor, float fLineWidth, TextInfo oTextInfo)
            : this(oCenterPoint, new Point2d(oStartPoint.X, oStartPoint.Y), new Point2d(oEndPoint.X, oEndPoint.Y), oColor, fLineWidth, oTextInfo)
        {
        }

        /// <summary>
        /// Matching uses StartPoint/EndPoint compared with IsEqual on X and Z, while the new ends
        /// come from the other arc's offset points. Radius and centre always stay those of this
        /// arc.
        /// </summary>
        public void Join(Arc oArc)
        {
            if (moArc.StartPoint.X.IsEqual(oArc.EndPoint.X) && moArc.StartPoint.Z.IsEqual(oArc.EndPoint.Z))
            {
                // This arc's start meets the other arc's end, so the joined arc begins where the
                // other one began.
                moArc = new Arc(oArc.StartOffsetPoint, moArc.EndPoint, moArc.Radius, moArc.Center);
            }
            else if (moArc.EndPoint.X.IsEqual(oArc.StartPoint.X) && moArc.EndPoint.Z.IsEqual(oArc.StartPoint.Z))
            {
                // This arc's end meets the other arc's start, so the joined arc runs on to the
                // other arc's end.
                moArc = new Arc(moArc.StartPoint, oArc.EndOffsetPoint, moArc.Radius, moArc.Center);
            }
            else
            {
                // With no shared endpoint, both ends are taken from the other arc.
                moArc = new Arc(oArc.StartOffsetPoint, oArc.EndOffsetPoint, moArc.Radius, moArc.Center);
            }
        }
    }

    /// <summary>
    /// Holds a label's anchor point, base-point location, angle, text, colour and font. The font is
    /// the instance passed in, and only that field carries the Using attribute.
    /// </summary>
    public sealed class TextInfo : DisposableType
    {
        private IRPoint2d moPoint;
        private E_BasePointLocation meLocation;
        private IRAngle2d moAngle;

        private string msText;

        private Color moColor;

        [Using]
        private Font moFont;

        public IRPoint2d Point
        {
            get
            {
                return moPoint;
            }
        }

        public E_BasePointLocation Location
        {
            get
            {
                return meLocation;
            }
        }

        public IRAngle2d Angle
        {
            get
            {
                return moAngle;
            }
        }

        public string Text
        {
            get
            {
                return msText;
            }
        }

        public Color Color
        {
            get
            {
                return moColor;
            }
        }

        public Font Font
        {
            get
            {
                return moFont;
            }
        }

        public TextInfo(IRPoint2d oPoint, E_BasePointLocation eLocation, IRAngle2d oAngle, string sText, Color oColor, Font oFont)
        {
            moPoint = oPoint;
            meLocation = eLocation;
            moAngle = oAngle;

            msText = sText;

            moColor = oColor;
            moFont = oFont;
        }
    }

    /// <summary>
    /// Wraps the rectangle RectTracker returns; a null wrapper, rather than an empty rectangle,
    /// means no selection was made.
    /// </summary>
    public class ContainRectangleD
    {
        private RectangleD moRectangleD;
        public RectangleD RectangleD
        {
            get
            {
                return moRectangleD;
            }
        }
        public ContainRectangleD(RectangleD oRectangleD)
        {
            moRectangleD = oRectangleD;
        }
    }
}
