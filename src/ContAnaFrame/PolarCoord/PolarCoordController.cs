/*
 * Acts as the polar-coordinate display controller. It draws the polar grid and its scales, draws
 * each displayed form's polar point list split at discontinuity indices, and draws highlighted
 * index ranges on top. It mirrors the same data into the overview layer. The selected polarity (R±
 * and A±) is kept in moCheckPolarity and decides which drawing axes are inverted, both when the
 * draw manager is created and when ChangePolarityAxis is called. The class also computes the
 * display zoom from the view rectangle, formats cursor positions as angle and radius strings, and
 * swaps the direction of slight cursor moves for mirrored axes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Calc2d = Brasanor.Selrazo.Calc2d;
using Tims = Brasanor.Selrazo.Tims;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond;
using MultiLanguage = Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord
{
    /// <summary>
    /// PolarCoordController の概要の説明です
    /// </summary>
    [Serializable]
    public class PolarCoordController : DisplayController
    {
        /// <summary>
        /// データ使用極性の判定結果管理オブジェクト取得処理
        /// </summary>
        public CheckEnum<E_Polarity> CheckPolarity
        {
            get
            {
                return moCheckPolarity;
            }
        }

        /// <summary>
        /// データ使用極性プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Polarity")]
        public E_Polarity Polarity
        {
            get
            {
                // Polarity has no field of its own: it reads and writes the Data of
                // moCheckPolarity, so XML serialization reaches the check object's value through
                // this property.
                return moCheckPolarity.Data;
            }
            set
            {
                moCheckPolarity.Data = value;
            }
        }

        #region プロパティ

        /// <summary>
        /// 極座標グリッド条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PolarGridCond")]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid.PolarGridCond PolarGridCond
        {
            get
            {
                return moPolarGridCond;
            }
            set
            {
                moPolarGridCond = value;
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 極性判定の格納領域
        /// </summary>
        [NonSerialized]
        private CheckEnum<E_Polarity> moCheckPolarity = new CheckEnum<E_Polarity>(E_Polarity.RPlusAPlus);

        /// <summary>
        /// 極座標グリッド条件
        /// </summary>
        private Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid.PolarGridCond moPolarGridCond = new ContAnaCond.CompositeItem.PolarGrid.PolarGridCond();

        /// <summary>
        /// 極座標グリッドパターン描画方法
        /// </summary>
        [NonSerialized]
        private ContAna.ContAnaCond.CompositeItem.PolarGrid.PolarGridDrawItem moAutoGrid = new ContAnaCond.CompositeItem.PolarGrid.PolarGridDrawItem();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PolarCoordController()
        {
        }

        #region グリッド描画処理

        /// <summary>
        /// 補助線(グリッド)描画メソッド
        /// </summary>
        /// <param name="oGraphics">
        /// 描画オブジェクト
        /// </param>
        public override void DrawLayerGrid(Graphics oGraphics)
        {
            // The base grid layer is drawn first, and the polar grid and scales are drawn over it.
            base.DrawLayerGrid(oGraphics);

            // UpdateCond must run before Draw so that the grid, horizontal scale and vertical
            // scale use the current PolarGridCond, including edits made since the last paint.
            moAutoGrid.UpdateCond(PolarGridCond);
            moAutoGrid.Draw(DrawManager.GridLayer, this);
            moAutoGrid.DrawHScale(this);
            moAutoGrid.DrawVScale(this);
        }

        internal override string HUnit
        {
            get
            {
                // The horizontal axis holds the angle, so its unit label follows the angle unit
                // setting and shows DMS or degrees.
                if (UnitManager.UnitChange(UnitManager.E_ValueType.Angle).IsDms)
                {
                    return ResManager.GetString("Res_Dms");
                }
                else
                {
                    return ResManager.GetString("Res_Degree"); // 度
                }
            }
        }

        internal override string VUnit
        {
            get
            {
                // The vertical axis holds the radius, so its label is the unit string of the
                // Radius value type.
                return UnitManager.UnitChange(UnitManager.E_ValueType.Radius).UnitString;
            }
        }

        #endregion

        #region ハイライト処理

        /// <summary>
        /// 指定したデータに対してハイライト描画処理
        /// </summary>
        /// <param name="oInfo">
        /// データ情報一式
        /// </param>
        /// <param name="oLineStyle">
        /// 全体線幅・LineStyle
        /// </param>
        /// <param name="oGraphics">
        /// 描画オブジェクト
        /// </param>
        private void HighlightingDrawFrame(ContAna.ContAnaFormData.ContAnaData.FormDataInfo oInfo, ContAna.DrawItem.ContAnaLineStyle oLineStyle, Graphics oGraphics)
        {
            // One highlighting style from the shared element display condition is used for the
            // colour of every range of every form.
            ContAna.DrawItem.ContAnaHighlightingStyle HighlightingStyle = FrameContAna.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.HighlightingStyle;


            // Each PolarHighlightingCond gives a StartIndex and EndIndex into
            // PolarCoordinateInfo.Points, and each range is drawn as a separate curve.
            for (int i = 0; i < oInfo.PolarCoordinateInfo.PolarHighlightingCondList.Count; i++)
            {
                ContAna.ContAnaProcess.CreatePolar.PolarHighlightingCond oData = oInfo.PolarCoordinateInfo.PolarHighlightingCondList[i];

                Calc2d.Element.IRPointArray2d HigLightPoints = HighlightingPointMake(oInfo.PolarCoordinateInfo.Points, oData.StartIndex, oData.EndIndex);

                // A null result means the form has no polar points, and that range is then
                // skipped.
                if (HigLightPoints!=null)
                {
                    // The highlighted range is always drawn solid. It uses the form's line width
                    // but not its line type, and because it is drawn after the main curve it
                    // appears on top of it.
                    DrawManager.FrameLayer.DrawCurve(
                                HigLightPoints,
                                HighlightingStyle.DisplayColor,
                                CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data, oGraphics),
                                DashStyle.Solid);
                }
            }
        }

        /// <summary>
        /// ハイライトの条件に一致するポイントを取得する
        /// </summary>
        /// <param name="oPolarPoints">
        /// データ配列
        /// </param>
        /// <param name="StartIndex">
        /// ポイント開始位置
        /// </param>
        /// <param name="EndIndex">
        /// ポイント終了位置
        /// </param>
        private Calc2d.Element.IRPointArray2d HighlightingPointMake(Calc2d.Element.PointArray2d oPolarPoints, int StartIndex, int EndIndex)
        {
            // A null point array gives null, which the caller uses to skip drawing.
            if (oPolarPoints == null)
            {
                return null;
            }

            // FromToPoint extracts the points from StartIndex to EndIndex. How it treats
            // out-of-range indices depends on PointArray2d.
            Calc2d.Element.PointArray2d Points = Calc2d.Element.PointArray2d.FromToPoint(oPolarPoints, StartIndex, EndIndex);
            return Points;
        }

        #endregion

        #region フレーム描画処理

        /// <summary>
        /// 指定した領域に対して線形状描画処理
        /// </summary>
        /// <param name="oLayer">
        /// 描画対象レイヤ
        /// </param>
        /// <param name="oPoints">
        /// 描画を行うポイント配列
        /// </param>
        /// <param name="oDisList">
        /// 不連続データのIndexリスト
        /// </param>
        /// <param name="oColor">
        /// 描画を行う色
        /// </param>
        /// <param name="fLineWidth">
        /// 線幅を表わす数値
        /// </param>
        /// <param name="eStyle">
        /// 描画を行う線形状
        /// </param>
        private void DrawFrame(
            Tims.Drawing.IDrawControl oLayer,
            Calc2d.Element.IRPointArray2d oPoints,
            List<int> oDisList,
            Color oColor,
            float fLineWidth,
            DashStyle eStyle)
        {
			// With no discontinuities, the whole point array is drawn as one curve.
			if (oDisList == null || oDisList.Count == 0)
			{
            oLayer.DrawCurve(oPoints,oColor,fLineWidth,eStyle);
            return;
			}

            // iTemp holds the start index of the next segment. Each discontinuity index starts a
            // new segment, so the curve stops just before it.
            int iTemp = 0;

            // The discontinuity indices are used in list order and are expected to increase. For
            // example, with a DiscontinuityList of {5, 12} and 20 points, the segments are 0–4,
            // 5–11 and 12–19, so no line bridges a gap.
            for (int i = 0; i < oDisList.Count; i++)
            {
                oLayer.DrawCurve(Calc2d.Element.PointArray2d.FromToPoint(oPoints,iTemp, oDisList[i] - 1),oColor,fLineWidth,eStyle);
                iTemp = oDisList[i];
				
            }

            // The last segment runs from the last discontinuity index to the final point.
            oLayer.DrawCurve(Calc2d.Element.PointArray2d.FromToPoint(oPoints ,iTemp, oPoints.Length() - 1),oColor,fLineWidth,eStyle);
        }

        /// <summary>
        /// フレームレイヤに対しての描画を行う
        /// </summary>
        /// <param name="oGraphics">
        /// 描画オブジェクト
        /// </param>
        public override void DrawLayerFrame(Graphics oGraphics)
        {
            // The base frame drawing runs even when data display is turned off. Only the polar
            // curves below are skipped.
            base.DrawLayerFrame(oGraphics);

            // データ表示フラグ確認
            if (FrameContAna.ContAnaManager.FormDataDisplayCondition == false)
            {
                return;
            }

            // フレーム(極座標)の描画
            for (int i = 0; i <= 10; i++)
            {
                // The loop reads indices 0 through 10, so FormDataInfoList must hold at least
                // eleven entries.
                ContAna.ContAnaFormData.ContAnaData.FormDataInfo oInfo = FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];

                if (oInfo.PolarDisplayFlag == true)
                {
                    // Only the presence of PolarPointList is checked here. HighlightingPointMake
                    // separately handles a null PolarCoordinateInfo.Points.
                    if (oInfo.PolarPointList != null)
                    {
                        ContAna.DrawItem.ContAnaLineStyle oLineStyle
                        = FrameContAna.ContAnaManager.FormDisplayCond.FormDataStyleCondList[i].ContAnaLineStyle;
		
                        // Each form's curve uses the colour, width and line type from its own
                        // style entry. The width is converted to pixels for this Graphics.
                        DrawFrame(DrawManager.FrameLayer, oInfo.PolarPointList, oInfo.PolarCoordinateInfo.DiscontinuityPointData.DiscontinuityList,
                        oLineStyle.LineColor
                        , CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data, oGraphics)
                        , oLineStyle.LineType);

                        // Highlights are drawn after the form's curve so that they overlay it.
                        HighlightingDrawFrame(oInfo, oLineStyle, oGraphics);
                    }
                }
            }
        }
        #endregion

        #region 全体観の更新

        /// <summary>
        /// 全体観のデータ部分を更新
        /// </summary>
        protected override void UpdateOverViewData()
        {

            // When the overview is disabled, its layer is left unchanged.
            if (IsOverViewEnabled == true)
            {
                // The layer is cleared before any early return. Hidden data or empty bounds
                // therefore leave the overview blank rather than stale.
                this.OverviewDrawManager.FormLayer.Clear();

                if (FrameContAna.ContAnaManager.FormDataDisplayCondition == false)
                {
                    return;
                }

                // The overview area covers the bounds of all polar data, not the current view.
                RectangleD moOverviewArea = FrameContAna.ContAnaManager.FormDataManager.PolarAllDataBounds.DataBounds();

                if (moOverviewArea.IsEmpty == false)
                {
                    // The data area must be set before drawing so that the overview layer maps
                    // polar coordinates to its smaller size.
                    this.OverviewDrawManager.SetDataArea(moOverviewArea, E_ContAnaCoordinateMode.PolarCoord, E_CollationMode.SubstantialDraw);

                    for (int i = 0; i <= 10; i++)
                    {
                        ContAna.ContAnaFormData.ContAnaData.FormDataInfo oInfo = FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];

                        if (oInfo.PolarDisplayFlag == true && oInfo.PolarPointList != null)
                        {
                            // The overview ignores per-form styles and draws every form black, one
                            // unit wide and solid. It still splits the curve at discontinuities.
                            DrawFrame(this.OverviewDrawManager.FormLayer, oInfo.PolarPointList, oInfo.PolarCoordinateInfo.DiscontinuityPointData.DiscontinuityList,
                                Color.Black
                                , 1.0F
                                , System.Drawing.Drawing2D.DashStyle.Solid);
                        }
                    }
                }
            }
        }

        #endregion

        #region データチェック

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The polar grid condition is checked after the base controller's data.
            this.PolarGridCond.CheckData();
        }

        #endregion

        /// <summary>
        /// 設定をコピーする
        /// </summary>
        /// <param name="obj">コピー元</param>
        public override void Copy(DisplayController obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException if obj is not a PolarCoordController.
            var oPpolar = (PolarCoordController)obj;

            this.Polarity = oPpolar.Polarity;

            // The grid condition is transferred through its own Copy method, and this controller
            // keeps its existing PolarGridCond reference.
            this.PolarGridCond.Copy(oPpolar.PolarGridCond);
        }

        /// <summary>
        /// 表示コントローラの持つスマートツールバーを取得する
        /// スマートツールバーを持たない場合は空のリストを返す
        /// </summary>
        /// <returns>スマートツールバー</returns>
        public override List<IDisplayControllerToolBar> SmartToolBar()
        {
            var polarity = this.PolarCoordPolarityToolBar;
            var polar = this.PolarCoordToolBar;
            // The list always holds two toolbars, with the polarity toolbar before the polar
            // toolbar. Each is taken from the manual or automatic frame controller singleton.
            return new List<IDisplayControllerToolBar>(new IDisplayControllerToolBar[] { polarity, polar });
        }

        /// <summary>
        /// 表示中のフォームのlistを取得
        /// </summary>
        /// <returns>表示中のフォーム番号リスト</returns>
        public override List<int> FormDisplayList()
        {
            // The displayed forms are those the form data manager reports for polar display.
            return this.FrameContAna.ContAnaManager.FormDataManager.DisplayPolarList();
        }
        /// <summary>
        /// 撮影前条件設定の工程リストを取得                  
        /// </summary>
        /// <returns>撮影前条件リスト</returns>     
        public override ContAna.ContAnaPage.ContAnaProcessPageList ProcessPageList()
        {
            // The process page list comes from the shared PolarProcessListCond singleton, not from
            // this instance.
            return ContAna.ContAnaPage.PolarCoord.PolarProcessListCond.GetInstance.PolarProcessList;
        }

        /// <summary>
        /// 比例スライドに切り替え可能ならtrue
        /// </summary>
        public override bool IsProportionalModeSupported
        {
            // Polar display never offers proportional mode.
            get { return false; }
        }

        /// <summary>
        /// 座標位置情報生成(カーソル１組)
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <returns>座標位置情報</returns>
        protected override MultiLanguage.Component.StatusBar.CursorPositionEventArgs CursorPositionInfo(Brasanor.Selrazo.Calc2d.Element.Point2d oClickPoint)
        {
            // In polar coordinates the point's X holds the angle and Z holds the radius. They are
            // passed to the polar cursor event args in that order.
            return new MultiLanguage.Component.StatusBar.CursorPositionPolarEventArgs(oClickPoint.X, oClickPoint.Z);
        }

        /// <summary>
        /// 座標位置情報生成(カーソル２組)
        /// </summary>
        /// <returns>座標位置情報</returns>

        public override MultiLanguage.Component.StatusBar.CursorPositionEventArgs CursorPositionInfo()
        {
            // With no click point, default polar cursor args are returned.
            return new MultiLanguage.Component.StatusBar.CursorPositionPolarEventArgs();
        }

        /// <summary>
        /// 指定したフォームがスライド移動可能か
        /// </summary>
        /// <param name="eCursor">カーソル方向</param>
        /// <param name="iFormNumber">対象フォーム</param>
        /// <returns>不可,水平移動,垂直移動</returns>
        public override DisplayController.E_SlightMove SlightMove(
            Tims.ContAna.CalcPointInput.E_CursorVerticalHorizontal eCursor,
            int iFormNumber)
        {
            // The form must have at least one point, because the first and last elements are read.
            var polar = this.FrameContAna.ContAnaManager.FormDataManager.FormPointList(iFormNumber);
            // The base direction is judged from the form's first and last points, before any
            // polarity mirroring.
            var oMove = JudgeSlightMove(polar[0], polar[polar.Length() - 1]);

            // The branch follows the system-wide OperationCond cursor setting.
            if (ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal == Tims.ContAna.CalcPointInput.E_CursorVerticalHorizontal.Vertical)
            {
                if (this.Polarity == PolarCoordController.E_Polarity.RMinusAMinus ||
                    this.Polarity == PolarCoordController.E_Polarity.RPlusAMinus)
                {
                    // In vertical cursor mode (X, the angle, is judged), a negative angle direction (A-) mirrors the
                    // horizontal axis, so the forward and back moves are swapped to keep
                    // the cursor moving in the direction the user sees.
                    oMove = oMove == DisplayController.E_SlightMove.SlightMoveFoward ? DisplayController.E_SlightMove.SlightMoveBack : DisplayController.E_SlightMove.SlightMoveFoward;
                }
            }
            else
            {
                // Only a forward or back result is swapped. Any other result, such as one meaning
                // no move is possible, becomes SlightMoveFoward in this expression as written.
                if (this.Polarity == PolarCoordController.E_Polarity.RMinusAMinus ||
                    this.Polarity == PolarCoordController.E_Polarity.RMinusAPlus)
                {
                    // In horizontal cursor mode the swap depends on the radius sign instead; only R-
                    // polarities mirror the vertical axis.
                    oMove = oMove == DisplayController.E_SlightMove.SlightMoveFoward ? DisplayController.E_SlightMove.SlightMoveBack : DisplayController.E_SlightMove.SlightMoveFoward;
                }
            }

            // The returned value is the base judgement, possibly swapped.
            return oMove;
        }

        /// <summary>
        /// 表示モードに応じた描画マネージャを作成
        /// </summary>
        /// <returns>描画マネージャ</returns>
        protected override Tims.ContAna.Drawing.ContAnaDrawManager CreateContAnaDrawManager()
        {
            // データの正負の状態（データ使用極性）で判断
            var isAreaXDirNegative = (Polarity == E_Polarity.RPlusAMinus || Polarity == E_Polarity.RMinusAMinus);
            // The vertical (radius) axis is inverted for the R+ polarities, and the horizontal
            // (angle) axis for the A− polarities. ChangePolarityAxis uses the same two rules, so
            // the two must be changed together.
            var isAreaYDirNegative = (Polarity == E_Polarity.RPlusAMinus || Polarity == E_Polarity.RPlusAPlus);
            // The manager starts at 120 by 120 pixels.
            return Drawing.ContAnaDrawManager.CreatePolar(new System.Drawing.Size(120, 120), isAreaXDirNegative, isAreaYDirNegative);
        }

        /// <summary>
        /// 領域設定先に設定されている矩形と描画領域の大きさの変化に応じてデータ表示倍率を更新
        /// </summary>
        internal override void UpdateDataDispZoomVal()
        {
            // All three values are overwritten below. The zeros are only initial values.
            double dXDisplayRate = 0.0;
            double dYDisplayRate = 0.0;
            double dRateTemp = 0.0;

            // With AllAreaDisplay the full draw size is used; otherwise the data margins are
            // removed from it. For example, 800×600 with margins of 10 on every side gives
            // 780×580.
            Size oSize = AllAreaDisplay ? DrawManagerSize :
                    new Size(DrawManagerSize.Width - (Drawing.ContAnaDrawManager.DataMargins.Left + Drawing.ContAnaDrawManager.DataMargins.Right),
                        DrawManagerSize.Height - (Drawing.ContAnaDrawManager.DataMargins.Top + Drawing.ContAnaDrawManager.DataMargins.Bottom));

            // The Y rate is based on the pixel height converted with PixeltoUM, and the radius is
            // shown in this pixel-based unit.
            dRateTemp = UnitChangeFunction.PixeltoUM(oSize.Height);  //極座標時のY方向倍率は画素数基準の任意単位

            // X starts equal to Y. For example, a converted height of 60000 over a view height of
            // 300 gives 200 for both.
            dXDisplayRate = dYDisplayRate = dRateTemp / ViewRectagle.Height;

            // X方向(r方向)はマグ値に依存しない
            if (IsProportional == false)
            {
                // When not proportional, X gets its own rate. The pixel width is converted in the
                // same way as the height.
                double v = UnitChangeFunction.PixeltoUM(oSize.Width);
                // The view width is an angle in radians. It is passed through RadianToDegree and
                // then MMToUM so that the X rate is the converted pixel width per displayed angle.
                double vv = UnitChangeFunction.MMToUM(UnitChangeFunction.RadianToDegree(ViewRectagle.Width));
                dXDisplayRate = v / vv;
            }

            // The pair is stored as DispZoom, with X as the angle rate and Y as the radius rate.
            DispZoom = new PointD(dXDisplayRate, dYDisplayRate);
        }

        /// <summary>
        /// 座標位置表示方法
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        protected override Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar.E_CursorPositionType CursorPositionType
        {
            // The getter and setter work on a static field, so every PolarCoordController instance
            // shares one display mode.
            get { return meCursorPositionType; }
            set { meCursorPositionType = value; }
        }

        /// <summary>
        /// The shared cursor display mode starts as R_F, which shows angle and radius.
        /// </summary>
        [NonSerialized]
        private static Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar.E_CursorPositionType meCursorPositionType
            = MultiLanguage.Component.StatusBar.E_CursorPositionType.R_F;

        /// <summary>
        /// カーソル位置表示のモード切り替え
        /// </summary>
        /// <returns>カーソル位置表示のモード</returns>
        internal override MultiLanguage.Component.StatusBar.E_CursorPositionType GetCursorPositionDisplayMode()
        {
            // The current shared mode is returned, so a change made from one instance affects all
            // of them.
            return CursorPositionType;
        }

        /// <summary>
        /// 極座標のR,Fを表示用に変換
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oCursorOriginPoint">カーソル原点</param>
        /// <returns>表示用文字列リスト</returns>
        internal override List<string> ConvertCursorPositionDisplay(Calc2d.Element.Point2d oClickPoint,
            Calc2d.Element.Point2d oCursorOriginPoint)
        {
            // The X_Z, Xi_Eta and Xm_Ym modes return this list empty, and only R_F fills it.
            var list = new List<string>();

            switch (GetCursorPositionDisplayMode())
            {
                case MultiLanguage.Component.StatusBar.E_CursorPositionType.R_F:
                {
                    // The angle (X) is added first and the radius (Z) second. The
                    // oCursorOriginPoint argument does not affect the result.
                    list.Add(UnitManager.UnitChange(UnitManager.E_ValueType.Angle).ToSystemString(oClickPoint.X));
                    list.Add(UnitManager.UnitChange(UnitManager.E_ValueType.Radius).ToSystemString(oClickPoint.Z));
                    break;
                }
                case MultiLanguage.Component.StatusBar.E_CursorPositionType.X_Z:
                case MultiLanguage.Component.StatusBar.E_CursorPositionType.Xi_Eta:
                case MultiLanguage.Component.StatusBar.E_CursorPositionType.Xm_Ym:
                    break;
                default:
                    // Any mode outside the four listed ones raises ArgumentException.
                    throw new ArgumentException("CursorPositionType illegal");
            }

            return list;
        }

        #region PolarCoordController

        #region 列挙体

        /// <summary>
        /// 極性選択用リストボックス項目
        /// </summary>
        public enum E_Polarity
        {
            /// <summary>
            /// The first sign is for the radius (R) and the second for the angle (A). RPlusAPlus is
            /// the value moCheckPolarity starts with.
            /// </summary>
            RPlusAPlus,     //R+,A+
            RPlusAMinus,    //R+,A-
            RMinusAPlus,    //R-,A+
            RMinusAMinus    //R-,A-
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 極性切替平行移動処理
        /// </summary>
        public void ChangePolarityAxis()
        {
            // 切替時はRの座標を移動しない。軸の方向のみ切り替え。
            var stXSetting = this.DrawManager.DataXAxisSetting;
            // The horizontal (angle) axis is inverted for A−. The setting is read, changed and
            // written back through the DataXAxisSetting property so the draw manager receives it.
            stXSetting.IsIverted = (Polarity == E_Polarity.RPlusAMinus || Polarity == E_Polarity.RMinusAMinus);
            this.DrawManager.DataXAxisSetting = stXSetting;

            var stYSetting = this.DrawManager.DataYAxisSettings;
            // The vertical (radius) axis is inverted for R+, the same rule used in
            // CreateContAnaDrawManager. Only the axis direction changes; R coordinates are not
            // moved.
            stYSetting.IsIverted = (Polarity == E_Polarity.RPlusAMinus || Polarity == E_Polarity.RPlusAPlus);
            this.DrawManager.DataYAxisSettings = stYSetting;

            //全体観(座標反転しただけでデータは同じだが、支障なし)
            this.OverviewDrawManager.UpdateAxisSettings(this.DrawManager);
            // The overview axes are updated first, and then its data is redrawn under the new
            // orientation.
            UpdateOverViewData();

            //ビュー枠
            UpdateCurrentViewArea();

            // データの描画は行わない。データの表示倍率も経緯情報も変わらない
        }

        #endregion

        #region private変数取得

        /// <summary>
        /// 極性ツールバー取得処理
        /// </summary>
        private ContAna.ContAnaFrame.PolarCoord.PolarCoordPolarityToolBar PolarCoordPolarityToolBar
        {
            get
            {
                // Manual frames take toolbars from the manual controller singleton; others take
                // them from the automatic one. The same rule is used for both toolbar properties.
                if (this.FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.PolarCoordPolarityToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.PolarCoordPolarityToolBar;
                }
            }
        }

        /// <summary>
        /// 極座標ツールバー取得処理
        /// </summary>
        private ContAna.ContAnaFrame.PolarCoord.PolarCoordToolBar PolarCoordToolBar
        {
            get
            {
                if (this.FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.PolarCoordToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.PolarCoordToolBar;
                }
            }
        }
        #endregion

        #endregion
    }
}
