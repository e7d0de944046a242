/*
 * Renders a preview of the nominal asphere profile into a bitmap. InitData stores the nominal
 * points and data bounds, fits the view to the bounds with a 40-pixel border, and draws the form
 * layer. That layer holds dashed axes through zero, the profile curve in red, and each point's
 * evaluation direction as a blue line of about 40 pixels. CreateImage then composes the layer onto
 * a white bitmap with a point-count label, rebuilding it only after InitData has marked it for a
 * full redraw. Coordinate conversions go through the ViewControl created in the constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using System.Drawing.Printing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    public sealed class AsphereNominalDrawManager : DisposableType
    {
        #region 初期化に関する内容
        /// <summary>
        /// 背景色
        /// </summary>
        private static readonly Color BackColor = Color.White;

        /// <summary>
        /// 余白サイズ
        /// </summary>
        private static readonly Margins DataMargins = new Margins(5, 5, 5, 5);

        /// <summary>
        /// データ軸変数
        /// </summary>
        private static AxisSettings DataXAxis = new AxisSettings(E_DataUnit.Default, new Range(), false, E_AxisZeroOffsetType.Middle);

        /// <summary>
        /// データ軸パラメータ
        /// </summary>
        private static AxisSettings DataYAxis = new AxisSettings(E_DataUnit.Default, new Range(), true, E_AxisZeroOffsetType.Middle);
        #endregion
        #region アプリケーションやその他関連
        /// <summary>
        /// イメージ
        /// </summary>
        [DisposeTool.Using]
        private Image moImage;

        /// <summary>
        /// フル描画判定フラグ
        /// </summary>
        private bool mtNeedFullRedraw;

        /// <summary>
        /// 非球面データ設定
        /// </summary>
        private NominalData moNominalData;

        /// <summary>
        /// データ範囲
        /// </summary>
        private RectangleD moDataBounds;

        /// <summary>
        /// ビュー制御クラス
        /// </summary>
        [DisposeTool.Using]
        private readonly ViewControl moViewControl;
        
        /// <summary>
        /// フォームレイヤー
        /// </summary>
        private readonly IDrawControl moFormLayer;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsphereNominalDrawManager(System.Drawing.Size oSize)
        {
            // The next line takes the first layer returned by the view; every drawing call in this
            // class goes to that layer.
            this.moViewControl = new ViewControl(oSize, BackColor, DataMargins, DataXAxis, DataYAxis, E_BasePointLocation.BottomLeft , 1);
            this.moFormLayer = this.moViewControl.GetLayers()[0];
        }
        #endregion
        #region データの初期化

        /// <summary>
        /// イメージの初期化
        /// </summary>
        /// <param name="oSize">サイズ</param>
        /// <param name="oDataBounds">データ範囲</param>
        /// <param name="oNominalData">ノミナルデータ</param>
        public void InitData(Size oSize, RectangleD oDataBounds, NominalData oNominalData)
        {
            this.moNominalData = oNominalData;
            this.moDataBounds = oDataBounds;
            
            //Viewコントロールの初期化
            this.moViewControl.SetSize(oSize);
            // First zooms so the data bounds fill the layer. The next step then widens the view by
            // 40 pixels on each side (80 per axis), leaving a border around the curve.
            this.moViewControl.ZoomInDataRect(this.moDataBounds, true);

            //余白をつける
            Rectangle moViewArea = new Rectangle(this.moViewControl.LayerX - 40, this.moViewControl.LayerY - 40,
                this.moViewControl.LayerWidth + 80, this.moViewControl.LayerHeight + 80);
            this.moViewControl.ZoomInViewRect(moViewArea, true);

            // Marks the bitmap stale, so the next CreateImage rebuilds it from the newly drawn
            // layer.
            this.mtNeedFullRedraw = true;
            this.DrawFormLayer();
        }
        #endregion

        #region 画像関連

        /// <summary>
        /// 画像を作成
        /// </summary>
        public Image CreateImage()
        {
            // The bitmap is rebuilt only when InitData has run since the last build. Otherwise the
            // cached bitmap is returned, and before any InitData the result is null.
            if (this.mtNeedFullRedraw == true)
            {
                if (this.moImage != null)
                {
                    // The previous bitmap is disposed here, so a caller must stop using an image
                    // from an earlier call once a rebuild happens.
                    this.moImage.Dispose();
                    this.moImage = null;
                }

                this.moImage = new Bitmap(this.moViewControl.Size.Width, this.moViewControl.Size.Height);

                using (Graphics graphics = Graphics.FromImage(this.moImage))
                {
                    using (Brush brush = new SolidBrush(BackColor))
                    { graphics.FillRectangle(brush, 0, 0, this.moImage.Width, this.moImage.Height); }

                    using (ImageAttributes attr = new ImageAttributes())
                    {
                        // Treating white as transparent lets only the layer's drawn lines land on
                        // the white background filled just above.
                        attr.SetColorKey(BackColor, BackColor);
                        graphics.DrawImage(this.moFormLayer.Image, this.moViewControl.LayerRectangle, 0, 0,
                            this.moFormLayer.PhisicalSize.Width, this.moFormLayer.PhisicalSize.Height, GraphicsUnit.Pixel, attr);
                        graphics.SetClip(this.moViewControl.LayerRectangle);
                    }
                    //点数
                    string strText = this.GetPointCountString();
                    using (Font font = new Font("MS UI Gothic", 10))
                    using (Brush brush = new SolidBrush(Color.Red))
                    { graphics.DrawString(strText, font, brush, new PointF(5, 5)); }
                }
                // Cleared after a rebuild, so later calls return the same cached bitmap until
                // InitData runs again.
                this.mtNeedFullRedraw = false;
                return this.moImage;
            }
            else
            {
                if (this.moImage != null)
                {
                    return this.moImage;
                }
            }
            return null;
        }

        /// <summary>
        /// 点数文字列を作成する
        /// </summary>
        /// <returns>"点数: n"</returns>
        private string GetPointCountString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ResManager.GetString("Res_NominalPointCount"));
            sb.Append(": ");
            // Counts the points of the nominal data set by InitData, so InitData must have run
            // first.
            sb.Append(this.moNominalData.PointList.Length().ToString());
            return sb.ToString();
        }
        #endregion
        #region エレメントの描画
        /// <summary>
        /// ＦＯＲＭレイヤー図形
        /// </summary>
        private void DrawFormLayer()
        {
            this.moFormLayer.Clear();

            //XYライン
            this.moFormLayer.DrawInfiliteVerticalLine(0, System.Drawing.Color.Black, 1, DashStyle.DashDot);
            // Both dashed axes pass through data coordinate 0, the centre of the x range that
            // AsphereNominalCalcManager steps across.
            this.moFormLayer.DrawInfiniteHorizontalLine(0, System.Drawing.Color.Black, 1, DashStyle.DashDot);

            //ステップ１:最初の点を取る
            PointD tempPoint, tempPoint2, tempPointAnother;
            double dX, dY;
            int i = 0;

            // The arrow scale is measured at the location point of the current view.
            RectangleD dataBounds = this.CurrentViewArea;
            PointD basePoint = dataBounds.Location;
            tempPoint = new PointD(basePoint.X, this.CurrentViewArea.Location.Y);

            //ステップ２:40ピクセル分のデータ長を求め、矢印の長さを決める
            tempPoint2 = this.DPtoGP(tempPoint);
            // Adds 40 pixels in each direction and converts back, giving how many data units 40
            // pixels span on X and on Y separately. If 40 pixels cover 2 µm across and 0.5 µm up,
            // dX is 2 and dY is 0.5.
            tempPoint2.X += 40;
            tempPoint2.Y += 40;
            tempPointAnother = this.GPtoDP(tempPoint2);
            dX = Math.Abs(tempPointAnother.X - tempPoint.X);
            dY = Math.Abs(tempPointAnother.Y - tempPoint.Y);
            
            //曲線を描く
            this.moFormLayer.DrawCurve(this.moNominalData.PointList, Color.Red, 1, DashStyle.Solid);

            //ステップ３:ベクトルを描く
            int iCount = this.moNominalData.PointList.Length();

            //ベクトルを描く
            Point2d moFormPointnP1;
            
            for (i = 0; i < iCount; i++)
            {
                // Each direction component is scaled by its own axis factor, so a unit direction
                // is drawn about 40 pixels long whatever the view's aspect ratio. PointList and
                // PointData are read with the same index and must have the same length.
                moFormPointnP1 = new Point2d(this.moNominalData.PointList[i].X + this.moNominalData.PointData[i].EvalDirection.X * dX, this.moNominalData.PointList[i].Z + this.moNominalData.PointData[i].EvalDirection.Z * dY); 
                this.moFormLayer.DrawLine(this.moNominalData.PointList[i], moFormPointnP1,  Color.Blue, 1, DashStyle.Solid, ArrowCup.Null);
            }
        }

        #endregion

        #region 座標制御
        /// <summary>
        /// 現時点ビュー範囲
        /// </summary>
        public RectangleD CurrentViewArea
        {
            // The view's data area after the zoom steps in InitData, in data units.
            get { return this.moViewControl.CurrentViewData; }
        }

        /// <summary>
        /// データポイント[X(um) Z(um)]をグラフィックポイント[X(pixel)YZ(pixel)]に変換
        /// </summary>
        /// <param name="oDataPoint">データポイント</param>
        /// <returns>グラフィックポイント</returns>
        public PointD DPtoGP(IRPoint2d oDataPoint)
        {
            // Results depend on the ViewControl's current zoom, so they change after each
            // InitData.
            return this.moViewControl.DPtoGP(oDataPoint);
        }

        /// <summary>
        /// データポイント[X(um) Z(um)]をグラフィックポイント[X(pixel)Z(pixel)]に変換
        /// </summary>
        /// <param name="oDataPoint">データポイント</param>
        /// <returns>グラフィックポイント</returns>
        public PointD DPtoGP(PointD oDataPoint)
        {
            return this.moViewControl.DPtoGP(oDataPoint);
        }

        /// <summary>
        /// データポイント[X(um) Z(um)]をグラフィックポイント[X(pixel)Z(pixel)]に変換(配列対応)
        /// </summary>
        /// <param name="oDataPoints">データポイント</param>
        public void DPtoGP(PointD[] oDataPoints)
        {
            this.moViewControl.DPtoGP(oDataPoints);
        }

        /// <summary>
        /// gpPoint[X(pixel),YZ(pixel)]をdataPoint[X(um),Z(um)]に変換
        /// </summary>
        /// <param name="oPoint">グラフィックポイント</param>
        /// <returns>データポイント</returns>
        public PointD GPtoDP(PointD oPoint)
        {
            return this.moViewControl.GPtoDP(oPoint);
        }
        #endregion
    }
}
