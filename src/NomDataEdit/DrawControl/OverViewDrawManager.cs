/*
 * Draws a small overview image of a shape with a dashed red rectangle and a cross marking the
 * region currently viewed. One ViewControl is created in the constructor; its layer 0 holds the
 * shape and layer 1 the marker. SetFormData hands the points to a FormDataDrawItem and fits the
 * view to their bounds. ViewPoint and ViewSize must be set before CreateImage, which redraws the
 * shape layer only when the item reports updates, redraws the marker every time and composites
 * both layers over white.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// 全体図描画管理
    /// </summary>
    public sealed class OverViewDrawManager : DisposableType
    {
        /// <summary>ビューコントロール</summary>
        [Using()]
        private ViewControl moViewControl;

        /// <summary>ファームデータレイヤ ビューコントロール</summary>
        private readonly IDrawControl moDataLayer;

        /// <summary>情報レイヤ ビューコントロール</summary>
        private readonly IDrawControl moInfoLayer;

        /// <summary>現在表示位置</summary>
        private IRPoint2d moViewPoint;

        /// <summary>表示領域</summary>
        private SizeD moViewSize;


        public IDrawControl FormLayer
        {
            get { return moDataLayer; }
        }
        public IDrawControl InfoLayer
        {
            get { return moInfoLayer; }
        }
        private FormDataDrawItem moFormDrawItem = new FormDataDrawItem();

        /// <summary>
        /// コンストラクタ-
        /// </summary>
        /// <param name="oSize">表示領域の大きさ</param>
        /// <param name="oAxisX">X軸の設定</param>
        /// <param name="oAxisY">Y軸の設定</param>
        public OverViewDrawManager(Size oSize, AxisSettings oAxisX, AxisSettings oAxisY)
        {
            // Both layers fetched below come from this control at indices 0 and 1, on a white
            // background with no margins.
            moViewControl = new ViewControl(oSize, Color.White, new Margins(0, 0, 0, 0), oAxisX, oAxisY, 2);
            moDataLayer = moViewControl.GetLayers()[0];
            moInfoLayer = moViewControl.GetLayers()[1];
        }

        /// <summary>
        /// イメージを作成します。
        /// </summary>
        /// <returns></returns>
        public Image CreateImage()
        {
            // A new bitmap is made on each call and handed to the caller, who then owns it.
            Image oImage = new Bitmap(moViewControl.LayerWidth, moViewControl.LayerHeight);
            using (Graphics oGr = Graphics.FromImage(oImage))
            {
                // The shape layer keeps its previous drawing unless the draw item reports an
                // update, so repeated calls only redraw the marker.
                if (moFormDrawItem.CheckUpdates())
                {
                    moDataLayer.Clear();
                    moFormDrawItem.Draw(moDataLayer);
                }
                moInfoLayer.Clear();
                // The rectangle is centred on ViewPoint: ViewPoint (50, 20) with a size of 40 by
                // 10 gives corners (30, 15) and (70, 25).
                moInfoLayer.DrawRectangle(new RectangleD(ViewPoint.X - ViewSize.Width / 2.0, ViewPoint.Z - ViewSize.Height / 2.0, ViewSize.Width, ViewSize.Height), Color.Red, 1.0F, System.Drawing.Drawing2D.DashStyle.Dash);
                moInfoLayer.DrawDot(ViewPoint, Color.Red, E_DotType.Cross);

                using (ImageAttributes oAttr = new ImageAttributes())
                {
                    // The control's background color is keyed out when each layer is drawn, so the
                    // marker layer overlays the shape instead of covering it.
                    oAttr.SetColorKey(moViewControl.BackColor, moViewControl.BackColor);

                    Rectangle oDestRect = new Rectangle(moViewControl.LayerX, moViewControl.LayerY, moViewControl.LayerWidth , moViewControl.LayerHeight );
                    oGr.FillRectangle(Brushes.White, 0, 0, oImage.Width , oImage.Height );

                    oGr.DrawImage(moDataLayer.Image, oDestRect, 0, 0, moViewControl.LayerWidth, moViewControl.LayerHeight, GraphicsUnit.Pixel, oAttr);
                    oGr.DrawImage(moInfoLayer.Image, oDestRect, 0, 0, moViewControl.LayerWidth, moViewControl.LayerHeight, GraphicsUnit.Pixel, oAttr);
                }
            }
            return oImage;
        }

        /// <summary>
        /// 形状データを設定します。
        /// </summary>
        /// <param name="oData">形状データ</param>
        public void SetFormData(IRPointArray2d oData)
        {
            moFormDrawItem.Points = oData;
            // The view is first fitted to the data bounds, then both zoom factors are set to 60
            // percent of the fitted X zoom.
            moViewControl.ZoomInDataRect(moFormDrawItem.DataBounds, true);
            moViewControl.ZoomData(moViewControl.XZoom * 0.6f, moViewControl.XZoom * 0.6f);
        }

        /// <summary>
        /// 表示位置を取得・設定します。
        /// </summary>
        public IRPoint2d ViewPoint
        {
            get { return moViewPoint; }
            set { moViewPoint = value; }
        }

        /// <summary>
        /// 表示領域を取得・設定します。
        /// </summary>
        public SizeD ViewSize
        {
            get { return moViewSize; }
            set { moViewSize = value; }
        }

        /// <summary>
        /// ＧＰ座標をＤＰ座標に変換します。
        /// </summary>
        /// <param name="oPoint"></param>
        /// <returns></returns>
        public PointD GPtoDP(PointD oPoint)
        {
            // Converts using the view control's current zoom and position.
            return moViewControl.GPtoDP(oPoint);
        }
    }
}
