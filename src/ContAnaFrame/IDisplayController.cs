using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// DisplayController,各層を管理するクラスなどで取得できるもの
    /// </summary>
    public interface IDisplayController
    {
        /// <summary>
        /// 結果表示コントローラー
        /// </summary>
        IResultDrawControl ResultDrawControl { get; }
        /// <summary>
        /// 選択表示の選択コントローラー
        /// </summary>
        IElementSelectionControl ElementSelectionControl { get; }


        /// <summary>
        /// 管理者スコープ
        /// </summary>
        /// <param name="obj">取得するインスタンス</param>
        /// <param name="tEvent">スコープイベント情報</param>
        void SetCalcPointInputProcess(CalcPointInputType obj, bool tEvent);
        /// <summary>
        /// MouseDownイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        void MouseDown(object sender, System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// MouseMoveイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>カーソルステータス描画情報</returns>
        CursorPositionEventArgs MouseMove(System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// MouseUpイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        void MouseUp(object sender, System.Windows.Forms.MouseEventArgs e);

        /// <summary>
        /// 俯瞰図クリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        void OverviewMouseClick(object sender, MouseEventArgs e);

        /// <summary>
        /// 範囲指定ドラック
        /// </summary>
        /// <param name="oStartPosition">始点座標</param>
        /// <param name="eBasePosition">基準点位置</param>
        /// <param name="dX">X座標</param>
        /// <param name="dZ">Z座標</param>
        /// <param name="dStartWidth">幅</param>
        /// <param name="dStartHeight">高さ</param>        
        /// <returns>抜き取り距離長の矩形情報</returns>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        ContainRectangleD RectTracker(IRPoint2d oStartPosition, E_BasePointLocation eBasePosition, double dX, double dZ, double dStartWidth, double dStartHeight);

        /// <summary>
        /// カーソルステータス描画処理
        /// </summary>
        /// <param name="eLevel">操作レベル</param>
        /// <param name="eCursor">オリジナルカーソル形状</param>
        void ChangeCursor(MouseCursorControl.E_OperationLevel eLevel, E_CursorType eCursor);
    }

    /// <summary>
    /// メニューバー、ボタンバー
    /// </summary>
    public interface IDisplayControllerToolBar : IMLangComponent
    {
        /// <summary>
        /// ボタンバーステート初期化
        /// </summary>
        /// <param name="oFrameContAna">表示情報のコントローラ</param>
        void InitSettings(FrameContAna oFrameContAna);
        /// <summary>
        /// ボタンバーのインスタンス取得
        /// 配置位置はManagerのUpateController()内
        /// </summary>
        C1.Win.C1Command.C1ToolBar C1ToolBar { get; }
    }

    /// <summary>
    /// 選択図形の判定を行うクラス
    /// </summary>
    public interface IElementSelectionControl
    {
        /// <summary>
        /// 選択図形の判定(選択点)
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oPoint">クリックする図形</param>
        /// <param name="fDrawSize">描画サイズ</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigurePointSelected(IRPoint2d oClickPoint, IRPoint2d oPoint, float fDrawSize);
        /// <summary>
        /// 選択図形の判定(選択円)
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oCenter">円の中心点</param>
        /// <param name="dRadius">円の半径</param>
        /// <param name="fLineWidth">描画線の幅</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureCircleSelected(IRPoint2d oClickPoint, IRPoint2d oCenter, double dRadius, float fLineWidth);
        /// <summary>
        /// 選択図形の判定(選択楕円)
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oEllipse">クリックする円柱</param>
        /// <param name="fLineWidth">描画線の幅</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureEllipseSelected(IRPoint2d oClickPoint, IREllipse2d oEllipse, float fLineWidth);
        /// <summary>
        /// 選択図形の判定(選択線分)
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oStartPoint">線分始点</param>
        /// <param name="oEndPoint">線分終点</param>
        /// <param name="fLineWidth">描画線の幅</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureLineSelected(IRPoint2d oClickPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, float fLineWidth);
        /// <summary>
        /// 無限FigureLine0度なし判定用
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oLine">クリックする無限線分(線分終点は無効)</param>
        /// <param name="fLineWidth">描画線の幅</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureInfiniteLineSelected(IRPoint2d oClickPoint, IRLine2d oLine, float fLineWidth);
        /// <summary>
        /// 選択図形の判定(選択エリア)
        /// </summary>
        /// <param name="oClickPoint">クリック座標</param>
        /// <param name="oPoints">クリックするポイント群</param>
        /// <param name="iBaseIndex">開始位置番号</param>
        /// <param name="oCircle">クリックする円</param>
        /// <param name="tIsCW">時計回り</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureAreaSelected(IRPoint2d oClickPoint, IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW);
        /// <summary>
        /// 選択図形の判定(FigureLabel)
        /// </summary>
        /// <param name="oClickPoint">クリックポイント</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">文字開始位置</param>
        /// <param name="sText">設定文字</param>
        /// <param name="fLineWidth">指示線線分幅</param>
        /// <param name="oFont">フォント </param>
        /// <param name="tIsLineVisible">文字からラベルまで指示線を表示するかどうか</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureLabelSelected(IRPoint2d oClickPoint, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, string sText, float fLineWidth, Font oFont, bool tIsLineVisible);
        /// <summary>
        /// 選択図形の判定(FigureLabel)
        /// </summary>
        /// <param name="oClickPoint">クリックポイント</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">文字開始位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="sText">設定文字</param>
        /// <param name="fLineWidth">指示線線分幅</param>
        /// <param name="oFont">フォント </param>
        /// <param name="tIsLineVisible">文字からラベルまで指示線を表示するかどうか</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsFigureLabelSelected(IRPoint2d oClickPoint, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, IRPoint2d oEndPoint, string sText, float fLineWidth, Font oFont,bool tIsLineVisible);
        /// <summary>
        /// 注釈弧の選択
        /// </summary>
        /// <param name="oClickPoint">クリック点</param>
        /// <param name="oTextArc">注釈弧</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsTextArcSelect(IRPoint2d oClickPoint, TextArc oTextArc);
        /// <summary>
        /// 注釈線の選択
        /// </summary>
        /// <param name="oClickPoint">クリック点</param>
        /// <param name="oTextLine">注釈弧</param>
        /// <returns>【true】クリックされた【false】クリック範囲外</returns>
        bool IsTextLineSelect(IRPoint2d oClickPoint, TextLine oTextLine);
    }

    /// <summary>
    /// 矩形グリッドの条件を管理する
    /// </summary>
    public interface IRectGridControl
    {
        /// <summary>
        /// 矩形グリッド条件
        /// </summary>
        RectGridCond RectGridCond { get; set; }
    }

    /// <summary>
    /// 成果物を描画する
    /// </summary>
    /// <remarks>
    /// 内部的には、描画対象のXMLを修正してFramePanel.InvalidatePanel」する。
    /// 修正した要素には、ResultColorをセットする。
    /// </remarks>
    public interface IResultDrawControl
    {
        ///  <summary>寸法線文字ドラッグ描画</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">矢印固定位置</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineFixedPosition(E_TargetLayer eLayer, IRPoint2d oBasePoint,
                                                        IRPoint2d oFixedPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);

        /// <summary>寸法線距離</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oStartPoint">始点位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineDistance(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oStartPoint,
                                                                IRPoint2d oEndPoint, string sText, Color oColor, Color oTextColor,  float fLineWidth, Font oFont);
        /// <summary>寸法線X距離</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oStartPoint">始点位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="oVector">投影ベクトル</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param> 
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineXDistance(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oStartPoint,
                                                                IRPoint2d oEndPoint, IRVector2d oVector, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線Z距離</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oStartPoint">始点位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="oVector">投影ベクトル</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineZDistance(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oStartPoint,
                                                        IRPoint2d oEndPoint, IRVector2d oVector, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線半径</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oCenterPoint">中心位置</param>
        /// <param name="dRadius">半径</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineRadius(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint,
                                                    double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線直径</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oCenterPoint">中心位置</param>
        /// <param name="dRadius">半径</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineDiameter(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint,
                                                        double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線半経</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oCenterPoint">中心位置</param>
        /// <param name="dRadius">半径</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineRoundness(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint,
                                                        double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線半径差</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">矢印固定位置</param>
        /// <param name="oStartPoint">始点位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineRadiusDiffrence(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, 
                                            IRPoint2d oStartPoint, IRPoint2d oEndPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線角度差</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">矢印固定位置</param>
        /// <param name="oStartPoint">始点位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextArc DrawDLineAngleDifference(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, 
                                            IRPoint2d oStartPoint, IRPoint2d oEndPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線角度</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">矢印固定位置</param>
        /// <param name="oVector1">投射ベクトル1</param>
        /// <param name="oVector2">投射ベクトル2</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextArc DrawDLineAngle(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, 
                                            IRVector2d oVector1, IRVector2d oVector2, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);

        /// <summary>
        /// ラベルを描画する関数
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oFixedPoint">文字開始位置</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <param name="tDrawLine">指示線を描画するかどうか</param>
        void DrawFigureLabel(E_TargetLayer eLayer, IRPoint2d oFixedPoint, IRPoint2d oBasePoint, string sText,
                                Color oColor, float fLineWidth, Font oFont, bool tDrawLine);
        /// <summary>
        /// ラベルを描画する関数
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oFixedPoint">文字開始位置</param>
        /// <param name="oEndPoint">終点位置</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <param name="tDrawLine">指示線を描画するかどうか</param>
        void DrawFigureLabel(E_TargetLayer eLayer, IRPoint2d oFixedPoint, IRPoint2d oEndPoint, IRPoint2d oBasePoint, string sText,
                                Color oColor, float fLineWidth, Font oFont, bool tDrawLine);
        /// <summary>寸法線線の輪郭度</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oCenterPoint">中心位置</param>
        /// <param name="dRadius">半径</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineProfileLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint,
                                                        double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);
        /// <summary>寸法線線の輪郭度</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="oFixedPoint">矢印固定位置</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawDLineProfileLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint,
                                                        string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont);

        /// <summary>
        /// 円を描画する関数(RCircle2d使用)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oCenter">中心</param>
        /// <param name="dRadius">円の半径</param>
        /// <param name="oLineColor">描画色</param>
        /// <param name="fLineWidth">線の幅</param>
        /// <param name="eDashStyle">線の形状</param>
        void DrawFigureCircle(E_TargetLayer eLayer, IRPoint2d oCenter, double dRadius, Color oLineColor, float fLineWidth,
                                       DashStyle eDashStyle);
        /// <summary>
        /// 点を描画する関数(RPoint2d使用)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oPoint">点</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fSize">線の幅</param>
        void DrawFigurePoint(E_TargetLayer eLayer, IRPoint2d oPoint, Color oColor, float fSize);
        /// <summary>
        /// 線分を描画する関数(RLine2d使用)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oStartPoint">線分の始点</param>
        /// <param name="oEndPoint">線分の終点</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">線の幅</param>
        /// <param name="eDashStyle">線の形状</param>
        /// <param name="eArrowCup">矢印の向き</param>
        void DrawFigureLine(E_TargetLayer eLayer, IRPoint2d oStartPoint, IRPoint2d oEndPoint, Color oColor, float fLineWidth,
                                        DashStyle eDashStyle, ArrowCup eArrowCup);
        /// <summary>
        /// 無限線分を描画する関数(Angle0度なし)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oBasePoint">基点</param>
        /// <param name="oAngle">角度</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">線の幅</param>
        /// <param name="eDashStyle">線の形状</param>
        void DrawFigureInfiniteLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, 
                                IRAngle2d oAngle, Color oColor, float fLineWidth, DashStyle eDashStyle);
        /// <summary>
        /// 楕円を描画する関数
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oCenter">中心</param>
        /// <param name="dLongRadius">円の長半径</param>
        /// <param name="dShortRadius">円の短半径</param>
        /// <param name="oAngle">rad角度</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">線の幅</param>
        /// <param name="eDashStyle">線の形状</param>
        void DrawFigureEllipse(E_TargetLayer eLayer, IRPoint2d oCenter, double dLongRadius, double dShortRadius, IRAngle2d oAngle, Color oColor, float fLineWidth,
                                       DashStyle eDashStyle);

        /// <summary>
        /// 計測情報ポイントの描画 E_DotType(-相当のパス記号は×にしている)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oPosition">描画座標</param>
        /// <param name="eType">描画Dot形状</param>
        /// <param name="oColor">描画色</param>
        void DrawCalcPoint(E_TargetLayer eLayer, IRPoint2d oPosition, E_DotType eType, Color oColor);

        /// <summary>
        /// 成果物表示エリアの描画
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oPoints">曲線ポイント群</param>
        /// <param name="iBaseIndex">関数点開始位置</param>
        /// <param name="oLine">基直線</param>        
        /// <param name="oColor">描画色</param>
        /// <param name="eStyle">描画スタイル</param>
        void DrawFigureArea(E_TargetLayer eLayer, IRPointArray2d oPoints, int iBaseIndex, IRLine2d oLine,
                            Color oColor, HatchStyle eStyle);

        /// <summary>
        /// 成果物表示エリアの描画
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oPoints">曲線ポイント群</param>
        /// <param name="iBaseIndex">関数点開始位置</param>
        /// <param name="oCircle">基円</param>        
        /// <param name="tIsCW">時計回り</param>
        /// <param name="oColor">描画色</param>
        /// <param name="eStyle">描画スタイル</param>
        void DrawFigureArea(E_TargetLayer eLayer, IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle,
                            bool tIsCW,Color oColor, HatchStyle eStyle);

        /// <summary>
        /// 曲線群の描画
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oPoints">曲線ポイント群</param>
        /// <param name="eDashStyle">点線スタイル</param>
        /// <param name="fPenWidth">ペン幅</param>
        /// <param name="oColor">描画色</param>
        void DrawCurve(E_TargetLayer eLayer, IRPointArray2d oPoints, DashStyle eDashStyle, float fPenWidth, Color oColor);

        /// <summary>
        /// 計測情報ポイントの描画 E_DotType(-相当のパス記号は×にしている)
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="iIndex">座標番号</param>
        /// <param name="eType">描画Dot形状</param>
        /// <param name="oColor">描画色</param>
        void DrawCollationCalcPoint(E_TargetLayer eLayer, int iIndex, E_DotType eType, Color oColor);

        /// <summary>
        /// 比較計測結果群の描画
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="iIndex">一致させたい座標番号</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fSize">線の幅</param>
        void DrawCollationPoint(E_TargetLayer eLayer, int iIndex, Color oColor, float fSize);

        /// <summary>
        /// 比較計測結果群のラベル描画
        /// </summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="sLabel">開始位置の文字(AやB)</param>
        /// <param name="iIndex">表示する文字列の開始位置、一致させたい座標番号</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oFont">フォント</param>
        void DrawCollationPointLabel(E_TargetLayer eLayer, string sLabel, int iIndex, Color oColor, Font oFont);

        /// <summary>寸法線文字ドラッグ描画</summary>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="iIndex">座標番号</param>
        /// <param name="oOffsetPoint">計測座標に対するオフセットポイント</param>
        /// <param name="sText">描画文字</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">注釈色</param>
        /// <param name="fLineWidth">指示線の太さ</param>        
        /// <param name="oFont">フォント</param>
        /// <returns>注釈文字線</returns>
        SelectDimensionLineTextLine DrawCollationFixedPosition(E_TargetLayer eLayer, int iIndex, IRPoint2d oOffsetPoint, string sText,
                                                            Color oColor, Color oTextColor, float fLineWidth, Font oFont);
    }
}
