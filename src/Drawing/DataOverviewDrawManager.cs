/*
 * Manages an overview drawing surface: a ViewControl with two layers, where index 0 holds shapes
 * and index 1 holds auxiliary information, drawn on a white background with zero margins and a
 * bottom-left origin. Instances come only from Create. Create first copies the axis settings of a
 * ContAnaDrawManager into static fields, and the private constructor then passes those fields to
 * the ViewControl. Because the fields are static, they keep the values from the most recent Create
 * call. UpdateAxisSettings later pushes new settings straight to the ViewControl. CreateImage
 * composites both layers into one bitmap, and the remaining members forward sizing, zooming and
 * coordinate conversion to the ViewControl.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing
{
    /// <summary>
    /// 外形線描画管理を行います。
    /// </summary>
    public sealed class DataOverviewDrawManager : DisposableType
    {
        /// <summary>
        /// 描画デバイス
        /// </summary>
        [UsingAttribute]
        private readonly ViewControl moViewControl;

        /// <summary>
        /// 図形情報レイヤ
        /// </summary>        
        private readonly IDrawControl moFormLayer;

        /// <summary>
        /// 補助情報レイヤ
        /// </summary>
        private readonly IDrawControl moInfoLayer;

        /// <summary>
        /// レイヤ背景色
        /// </summary>
        private static Color moBackGround = Color.White;

        #region 軸設定値

        /// <summary>
        /// X軸設定値
        /// </summary>
        private static AxisSettings moXAxisSettings = new AxisSettings();

        /// <summary>
        /// Y軸設定値
        /// </summary>
        private static AxisSettings moYAxisSettings = new AxisSettings();

        #endregion

        #region 余白設定

        /// <summary>
        /// 余白設定値
        /// </summary>
        private static Margins moMargins = new Margins(0, 0, 0, 0);

        #endregion

        #region 原点位置設定

        /// <summary>
        /// 原点位置
        /// </summary>
        private static E_BasePointLocation meBasePoint = E_BasePointLocation.BottomLeft;

        #endregion

        #region プロパティ

        /// <summary>
        /// Exposes the underlying ViewControl, so callers can reach operations this class does not
        /// wrap.
        /// </summary>
        public ViewControl ViewControl
        {
            get
            {
                return moViewControl;
            }
        }

        public IDrawControl FormLayer
        {
            get
            {
                return moFormLayer;
            }
        }

        public IDrawControl InfoLayer
        {
            get
            {
                return moInfoLayer;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oSize">レイヤサイズ</param>
        private DataOverviewDrawManager(Size oSize)
        {
            // The final argument, 2, goes with the two layers that are read next by index 0 and
            // index 1.
            moViewControl = new ViewControl(oSize, moBackGround, moMargins, moXAxisSettings, moYAxisSettings, meBasePoint, 2);

            // 図形情報レイヤのインスタンスの取得「０」
            moFormLayer = ViewControl.GetLayers()[0];

            // 補助情報レイヤのインスタンスの取得「１」
            moInfoLayer = ViewControl.GetLayers()[1];

        }

        /// <summary>
        /// 外形線描画管理クラスのインスタンスを生成する。
        /// </summary>
        /// <param name="oSize">レイヤサイズ</param>
        /// <param name="oDrawManager">描画管理</param>
        /// <returns>当クラスのインスタンス</returns>
        internal static DataOverviewDrawManager Create(Size oSize, ContAnaDrawManager oDrawManager)
        {
            // These static fields must be set before the constructor runs, because it reads them;
            // reversing the order would build the view with the previous call's settings, or with
            // default AxisSettings on the first call.
            moXAxisSettings = oDrawManager.DataXAxisSetting;
            moYAxisSettings = oDrawManager.DataYAxisSettings;

            return new DataOverviewDrawManager(oSize);
        }

        #endregion

        #region パブリック処理

        /// <summary>
        /// 軸設定を更新する。
        /// </summary>
        /// <param name="oDrawManager">描画管理</param>
        public void UpdateAxisSettings(ContAnaDrawManager oDrawManager)
        {
            // Updates only the ViewControl; the static fields keep the settings from the last
            // Create call.
            ViewControl.SetAxisSetting(oDrawManager.DataXAxisSetting, oDrawManager.DataYAxisSettings);
        }

        #endregion

        #region パブリック処理

        /// <summary>
        /// 情報イメージを生成する。
        /// </summary>
        /// <returns>情報イメージ</returns>
        public Image CreateImage()
        {
            // The bitmap takes the size of the info layer's image, not ViewControl.Size.
            Image oImage = new Bitmap(InfoLayer.Image.Width, InfoLayer.Image.Height);

            using (Graphics oGraphics = Graphics.FromImage(oImage))
            {
                using (Brush oBrush = new SolidBrush(moBackGround))
                {
                    // Fills the whole bitmap with the background first, so areas outside the layer
                    // rectangle show the background color.
                    oGraphics.FillRectangle(oBrush, 0, 0, oImage.Width, oImage.Height);
                }
                using (ImageAttributes oAttribute = new ImageAttributes())
                {
                    // With the same color as both the low and high key, only pixels exactly equal
                    // to the background become transparent, so the info layer's background does
                    // not cover the shapes drawn beneath it.
                    oAttribute.SetColorKey(moBackGround,moBackGround);
                    // Places each layer at its offset (LayerX, LayerY) and copies a LayerWidth by
                    // LayerHeight block from the top-left of the layer image.
                    Rectangle oDestRect = new Rectangle(ViewControl.LayerX, ViewControl.LayerY, ViewControl.LayerWidth, ViewControl.LayerHeight);
                    // The shape layer is drawn first and the info layer over it, so auxiliary
                    // information stays on top.
                    oGraphics.DrawImage(FormLayer.Image, oDestRect, 0, 0, ViewControl.LayerWidth, ViewControl.LayerHeight, GraphicsUnit.Pixel, oAttribute);
                    oGraphics.DrawImage(InfoLayer.Image, oDestRect, 0, 0, ViewControl.LayerWidth, ViewControl.LayerHeight, GraphicsUnit.Pixel, oAttribute);
                }
            }

            // A new Bitmap is returned on every call, so the caller owns it and is responsible for
            // disposing it.
            return oImage;
        }

        /// <summary>
        /// サイズを設定・取得します。
        /// </summary>
        public Size Size
        {
            get
            {
                return ViewControl.Size;
            }

            set
            {
                //  現在のサイズ取得
                Size oSize = ViewControl.Size;

                //  上下左右どちらかのサイズが変更されている場合、更新
                if (((oSize.Height != value.Height) || (ViewControl.Size.Width != value.Width)))
                {
                    // サイズ変更
                    ViewControl.SetSize(value);
                }
            }
        }

        /// <summary>
        /// 有効エリアを取得します。
        /// </summary>
        public Rectangle ActiveBounds
        {
            get
            {
                // This is the same rectangle CreateImage uses as the drawing destination for both
                // layers.
                return new Rectangle(ViewControl.LayerX, ViewControl.LayerY, ViewControl.LayerWidth, ViewControl.LayerHeight); // ※DrawAreaではなく、実際のレイヤの描画部分を指定する。
            }
        }

        /// <summary>
        /// 現在の表示データ範囲を表します。
        /// </summary>
        public RectangleD CurrentViewArea
        {
            get
            {
                return ViewControl.CurrentViewData;
            }
        }

        /// <summary>
        /// クリックした画面の座標から実際のデータ座標を求める。
        /// </summary>
        /// <param name="x">画面上クリック位置のｘ座標</param>
        /// <param name="y">画面上クリック位置のｙ座標</param>
        /// <returns>データ座標値を格納したPointD構造体</returns>
        public PointD DataPointByClickPoint(int x, int y)
        {
            // Same conversion as GPtoDP, but takes integer screen coordinates from a click.
            return ViewControl.GPtoDP(new PointD(x, y));
        }

        /// <summary>
        /// データ領域を設定する。
        /// </summary>
        /// <param name="oDataArea">データ領域</param>
        /// <param name="eCoordMode">データ表示モード</param>
        /// <param name="eCollationMode">データ照合設定</param>
        public void SetDataArea(RectangleD oDataArea, E_ContAnaCoordinateMode eCoordMode, E_CollationMode eCollationMode)
        {
            RectangleD oRect;

            switch (eCoordMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // Every branch builds the same rectangle: twice the width and height, centered
                    // on the same point. For example, X=10, Y=20, W=4, H=6 becomes X=8, Y=17, W=8,
                    // H=12, so 10–14 by 20–26 ends up centered within 8–16 by 17–29.
                    oRect = new RectangleD(oDataArea.X - (oDataArea.Width / 2), oDataArea.Y - (oDataArea.Height / 2), oDataArea.Width + oDataArea.Width, oDataArea.Height + oDataArea.Height);
                    ViewControl.ZoomInDataRect(oRect, true);
                    break;

                case E_ContAnaCoordinateMode.PolarCoord:
                    oRect = new RectangleD(oDataArea.X - (oDataArea.Width / 2), oDataArea.Y - (oDataArea.Height / 2), oDataArea.Width + oDataArea.Width, oDataArea.Height + oDataArea.Height);
                    // The polar branch differs from the rectangular one only in passing false as
                    // the second argument.
                    ViewControl.ZoomInDataRect(oRect, false);
                    break;

                default:

                    // Only the LineDraw collation mode gets an extra zoom step after fitting; all
                    // other modes fit exactly as in the rectangular case.
                    if (eCollationMode == E_CollationMode.LineDraw)
                    {
                        oRect = new RectangleD(oDataArea.X - (oDataArea.Width / 2), oDataArea.Y - (oDataArea.Height / 2), oDataArea.Width + oDataArea.Width, oDataArea.Height + oDataArea.Height);
                        ViewControl.ZoomInDataRect(oRect, true);
                        // Re-applies the current X zoom and passes 1 as the second factor after
                        // the rectangle has been fitted.
                        ViewControl.ZoomData(ViewControl.XZoom, 1);
                    }
                    else
                    {
                        oRect = new RectangleD(oDataArea.X - (oDataArea.Width / 2), oDataArea.Y - (oDataArea.Height / 2), oDataArea.Width + oDataArea.Width, oDataArea.Height + oDataArea.Height);
                        ViewControl.ZoomInDataRect(oRect, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// データ座標値を描画座標値に変換する。
        /// </summary>
        /// <param name="oDataPoint">データ座標値</param>
        /// <returns>変換された値</returns>
        public PointD DPtoGP(PointD oDataPoint)
        {
            return ViewControl.DPtoGP(oDataPoint);
        }

        /// <summary>
        /// データ座標値を描画座標値に変換する。
        /// </summary>
        /// <param name="oDataPoints">データ座標値列</param>
        public void DPtoGP(PointD[] oDataPoints)
        {
            // Has no return value, so any converted values can only come back through the array's
            // elements.
            ViewControl.DPtoGP(oDataPoints);
        }

        /// <summary>
        /// 描画座標値をデータ座標値に変換する。
        /// </summary>
        /// <param name="oPoint">描画座標値</param>
        /// <returns>データ座標値</returns>
        public PointD GPtoDP(PointD oPoint)
        {
            // Reverse of DPtoGP: converts a drawing position back into data coordinates.
            return ViewControl.GPtoDP(oPoint);
        }

        #endregion
    }
}
