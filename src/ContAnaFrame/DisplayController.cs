/*
 * Abstract, serializable base for a contour-analysis display controller. It builds the status bar
 * guide text from resource keys and raises it through ChangeCommentEvent. It swaps the active
 * point-input object by moving this controller's event handlers from the old object to the new
 * one. It reacts to that object's events by refreshing the selection layer, committing a result to
 * the manager or selecting a result. It also draws angle, angle-difference and diameter dimension
 * lines in world coordinates on a chosen layer, and returns selection objects that wrap the drawn
 * text geometry. Concrete subclasses supply units, cursor-position handling, toolbars, page lists
 * and the draw manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputResultSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
[Serializable]
public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
{
private const float SelectionRange = 3f;
private const float MaxRangedSize = 8f;
#region 基本オブジェクト
private FrameContAna moFrameContAna;
///----------------------------------------------------------------
/// <summary>
/// 視界制御の参照を取得または設定します。
/// </summary>
/// <value>視界制御。</value>
///----------------------------------------------------------------
[NonSerialized]
[UsingAttribute]
private ContAnaDrawManager moDrawManager;
internal abstract string HUnit
{
get;
}
internal abstract string VUnit
{
get;
}
///----------------------------------------------------------------
/// <summary>
/// Pointの位置算出オブジェクトを取得します。
/// </summary>
/// <value>Pointの位置算出オブジェクト。</value>
///----------------------------------------------------------------
public CalcPointInputType CalcPointInput
{
get
{
return moCalcPointInput;
}
}
/// <summary>
/// Excluded from serialization, so after deserialization this is null until
/// SetCalcPointInputProcess runs again; CalcPointView checks for null before using it.
/// </summary>
[NonSerialized]
private CalcPointInputType moCalcPointInput;
#endregion
private E_LayerDrawFlag meUpdateLayer;
[UsingAttribute]
private Image moImage;
private string msMagValue;
private string msMagVertValue;
private string msMagHorzValue;
/// <summary>
/// Read by DisplayStatusBarComment: while set, layout mode shows the selection guide even when
/// layout targets are already chosen.
/// </summary>
private bool mtShiftKey;
[NonSerialized]
private MouseEventArgs moReserveMouseEventArgs;
/// <summary>
/// Excluded from serialization like the other transient references, so it does not survive a
/// serialize and deserialize round trip.
/// </summary>
[NonSerialized]
private ILayoutTarget moBeforeSelectLayoutTarget;
protected abstract CursorPositionEventArgs CursorPositionInfo(Point2d oClickPoint);
public abstract CursorPositionEventArgs CursorPositionInfo();
public abstract bool IsProportionalModeSupported
{
get;
}
public abstract List<IDisplayControllerToolBar> SmartToolBar();
public abstract List<int> FormDisplayList();
public abstract ContAnaProcessPageList ProcessPageList();
public abstract E_SlightMove SlightMove(E_CursorVerticalHorizontal eCursor, int iFormNumber);
protected abstract ContAnaDrawManager CreateContAnaDrawManager();
protected abstract E_CursorPositionType CursorPositionType
{
get;
set;
}
internal abstract E_CursorPositionType GetCursorPositionDisplayMode();
internal abstract List<string> ConvertCursorPositionDisplay(Point2d oClickPoint, Point2d oCursorOriginPoint);
#region 表示
#region ステータスバーのコメント
///----------------------------------------------------------------
/// <summary>
/// Commentイベント。
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
///----------------------------------------------------------------
public event EventHandler<CommentEventArgs> ChangeCommentEvent;
/// <summary>
/// Subscribed to the input object's ChangeCommemtEvent in SetCalcPointInputProcess, so every
/// comment change reported by the input object rebuilds and re-raises the status bar text.
/// </summary>
internal void OnChangeComment(object sender, EventArgs e)
{
this.DisplayStatusBarComment();
}
///----------------------------------------------------------------
/// <summary>
/// 現在処理に対する、ステータスバーのコメント
/// </summary>
///----------------------------------------------------------------
public void DisplayStatusBarComment()
{
// Text is built only when at least one subscriber exists; otherwise the call does nothing.
if (ChangeCommentEvent != null)
{
string modeComment = string.Empty;
string calcformComment = string.Empty;
// During a mouse zoom or hand operation both keys stay empty, so subscribers still get an event,
// but with an empty string.
if (!this.FrameContAna.ZoomControl.MouseZoomOperation && !this.FrameContAna.HandControl.HandOperation)
{
if (this.FrameContAna.DrawingCenterControl.DrawingCenterOperation)
{
modeComment = "Res_DrawingCenterGuide";
}
else if (this.FrameContAna.ActiveController.DisplayLayout)
{
// With one or more layout targets and Shift not held, the move guide is shown; with no targets, or
// with Shift held, the select guide is shown.
if (moLayoutTargetList.Count > 0 && !mtShiftKey)
{
modeComment = "Res_LayoutMoveGuide";
}
else
{
modeComment = "Res_LayoutSelectGuide";
}
}
else
{
// Only in normal operation is the input object's explanation key collected; the drawing-center and
// layout modes show their mode guide alone.
modeComment = this.FrameContAna.OperationStateController.DisplayController_DisplayStatusBarComment(this.FrameContAna);
calcformComment = this.CalcPointInput.ExplanationResKey;
}
}
// The parts are resolved through ResManager and joined with one space. For example, mode text "M"
// and explanation "E" give "M E". The space is added whenever an explanation exists, so an
// explanation alone yields " E".
StringBuilder sb = new StringBuilder();
if (!string.IsNullOrEmpty(modeComment))
{
sb.Append(ResManager.GetString(modeComment));
}
if (!string.IsNullOrEmpty(calcformComment))
{
sb.Append(" ");
sb.Append(ResManager.GetString(calcformComment));
}
CommentEventArgs e = new CommentEventArgs(sb.ToString());
this.ChangeCommentEvent(this, e);
}
}
#endregion
#region 作図要素の表示
///----------------------------------------------------------------
/// <summary>
/// CalcPoint用のイベントを削除する。
/// </summary>
///----------------------------------------------------------------
private void CalcPointInputEventDelete()
{
// The null check covers the first call, when no input object has been assigned yet.
if (this.CalcPointInput != null)
{
this.CalcPointInput.CalcPointDrawEvent -= this.OnCalcPointDraw;
this.CalcPointInput.CalcPointAddEvent -= this.OnCalcPointAdd;
this.CalcPointInput.ChangeCommemtEvent -= this.OnChangeComment;
this.CalcPointInput.CalcResultDrawEvent -= this.OnCalcResultDraw;
this.CalcPointInput.CalcResultSelectEvent -= this.OnCalcResultSelect;
}
}
///----------------------------------------------------------------
/// <summary>
/// Point算出オブジェクトを変更する。
/// </summary>
/// <param name="obj">Point算出オブジェクト。</param>
/// <param name="tEvent">true:作図できる false:作図できない。</param>
///----------------------------------------------------------------
public void SetCalcPointInputProcess(CalcPointInputType obj, bool tEvent)
{
// Detaching first means the outgoing object can no longer call back into this controller. If the
// same object is passed again, it ends up with one subscription per event rather than two.
this.CalcPointInputEventDelete();
this.moCalcPointInput = obj;
// This shared menu flag is cleared on every input switch, including the silent switch made from
// OnCalcPointAdd.
ContAnaMenuTool.SetFormScopeLastMode = false;
this.CalcPointInput.CalcPointDrawEvent += this.OnCalcPointDraw;
this.CalcPointInput.CalcPointAddEvent += this.OnCalcPointAdd;
this.CalcPointInput.ChangeCommemtEvent += this.OnChangeComment;
this.CalcPointInput.CalcResultDrawEvent += this.OnCalcResultDraw;
this.CalcPointInput.CalcResultSelectEvent += this.OnCalcResultSelect;
// The result of the 'as' cast is dereferenced without a check, so the frame control must be a
// CtlFrameContAna.
CtlFrameContAna ctlFrameContAna = this.FrameContAna.FrameControl() as CtlFrameContAna;
// The condition view follows the new input object only while that view exists.
if (ctlFrameContAna.FrmConditionview != null)
{
ctlFrameContAna.FrmConditionview.SetCalcPointInputProcess(this.moCalcPointInput);
}
// Callers that pass false, such as OnCalcPointAdd, skip the status text, cursor change and redraw.
if (tEvent)
{
this.DisplayStatusBarComment();
this.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, this.CalcPointInput.MousePointerType);
this.OnCalcPointDraw(this, EventArgs.Empty);
}
}
///----------------------------------------------------------------
/// <summary>
/// 入力されたデータを表示する(CalcPoint)
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
///----------------------------------------------------------------
private void OnCalcPointDraw(object sender, EventArgs e)
{
// Input changes only redraw the selection layer; the other layers are left as they are.
this.RefreshLayer(E_LayerDrawFlag.SelectionLayer);
}
///----------------------------------------------------------------
/// <summary>
/// 入力を確定をする
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
///----------------------------------------------------------------
private void OnCalcPointAdd(object sender, EventArgs e)
{
// The controller switches to InputNone before reading the sender. That detaches this controller
// from the sender first, so events the sender raises while building its result do not reach these
// handlers. The sender must be a CalcPointInputType, or the cast throws.
this.SetCalcPointInputProcess(new InputNone(this.FrameContAna), false);
CalcPointInputType obj = (CalcPointInputType)sender;
this.FrameContAna.ContAnaManager.CalcPointAdd(obj.CreateResult());
}
///----------------------------------------------------------------
/// <summary>
/// 入力されたデータを表示する(Result)
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
///----------------------------------------------------------------
private void OnCalcResultDraw(object sender, EventArgs e)
{
// Shares the selection-layer refresh with OnCalcPointDraw, so result previews and point input are
// redrawn the same way.
this.RefreshLayer(E_LayerDrawFlag.SelectionLayer);
}
///----------------------------------------------------------------
/// <summary>
/// 結果を選択する
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
///----------------------------------------------------------------
private void OnCalcResultSelect(object sender, EventArgs e)
{
// Only an InputResultSelect may raise this event; any other sender makes the cast throw.
InputResultSelect obj = (InputResultSelect)sender;
this.FrameContAna.ContAnaManager.SelectResult(this, obj.SelectIndex);
}
///----------------------------------------------------------------
/// <summary>
/// CalcPoint
/// CalcFormオブジェクトを作図します。作図するオブジェクトは配置オブジェクト参照。
/// </summary>
/// <param name="oResultDrawControl">では実際作図を行います。</param>
/// <param name="eLayer">オブジェクトを作図するレイヤの位置を表します。</param>
///----------------------------------------------------------------
protected void CalcPointView(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
{
// Draw order on the layer: the active process buffer first, then the manual base buffer when
// manual mode is available, then the live input or last result, then the multi-result preview, and
// finally the selection drawing of the input.
this.FrameContAna.ContAnaManager.ActiveProcess.CalcPointBuffer.SelectDraw(oResultDrawControl, eLayer);
if (this.FrameContAna.ContAnaManager.IsAvailableManual && this.FrameContAna.ContAnaManager.ManualBaseContAnaProcess != null)
{
this.FrameContAna.ContAnaManager.ManualBaseContAnaProcess.CalcPointBuffer.SelectDraw(oResultDrawControl, eLayer);
}
if (this.CalcPointInput != null)
{
// When the input object does not draw itself, the most recent committed result in the active
// buffer is drawn as active instead, if there is one.
if (this.CalcPointInput.IsDraw)
{
this.CalcPointInput.Draw(oResultDrawControl, eLayer);
}
else
{
CalcPointInputTypeResult obj = this.FrameContAna.ContAnaManager.ActiveProcess.CalcPointBuffer.LastInputTypeResult;
if (obj != null)
{
obj.ActiveDraw(oResultDrawControl, eLayer);
}
}
// This check sits inside the input null check, so the multi-result preview is drawn only while an
// input object is set.
if (this.FrameContAna.ContAnaManager.ActiveProcess.HasMultiResult)
{
this.FrameContAna.ContAnaManager.ActiveProcess.PreviewResult(oResultDrawControl, eLayer);
}
// If IsDraw and IsSelectionDraw are both true, Draw runs twice in the same pass.
if (this.CalcPointInput.IsSelectionDraw)
{
this.CalcPointInput.Draw(oResultDrawControl, eLayer);
}
}
}
///----------------------------------------------------------------
/// <summary>
/// 描画指定
/// </summary>
/// <param name="eLayer"></param>
/// <param name="oPosition"></param>
/// <param name="eType"></param>
/// <param name="oColor"></param>
///----------------------------------------------------------------
public void DrawCalcPoint(E_TargetLayer eLayer, IRPoint2d oPosition, E_DotType eType, Color oColor)
{
// LayerFromEnum maps the target layer enum to the draw control for that layer.
IDrawControl drawControl = this.LayerFromEnum(eLayer);
drawControl.DrawDot(oPosition, oColor, eType);
}
private double TextInterval
{
get
{
// A 0.5 mm spacing adjusted for screen DPI; DrawDLineDiameter converts it to world units to offset
// the text.
return this.GetWithDpiValue(0.5);
}
}
///----------------------------------------------------------------
/// <summary>
/// 指定した角度を固定したブロックの角度から始まる角度に変換する
/// </summary>
/// <param name="dAngle">指定角度</param>
/// <returns>角度</returns>
///----------------------------------------------------------------
private Angle2d CreateTextAngle(double dAngle)
{
// After Normal180, any angle greater than π/2 is turned back by π, so text is never drawn upside
// down. For example, 150° becomes -30°.
Angle2d result = new Angle2d(dAngle);
result.Normal180();
if (JudgeConstant.IsGreaterThan(result.Angle, Math.PI / 2))
{
result.Angle -= Math.PI;
}
return result;
}
///----------------------------------------------------------------
/// <summary>
/// 角度寸法線を描く
/// </summary>
/// <remarks>
/// 時計回りで作図をする
/// </remarks>
/// <param name="eLayer">作図先のレイヤー</param>
/// <param name="oBasePoint">当面基準位置</param>
/// <param name="oFixedPoint">固定点</param>
/// <param name="oVector1">ベクトル1</param>
/// <param name="oVector2">ベクトル2</param>
/// <param name="sText">テキスト</param>
/// <param name="oColor">線の色</param>
/// <param name="oTextColor">テキストの色</param>
/// <param name="fLineWidth">線の太さ</param>
/// <param name="oFont">フォント</param>
///----------------------------------------------------------------
public SelectDimensionLineTextArc DrawDLineAngle(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, IRVector2d oVector1, IRVector2d oVector2, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
{
// From here on the adjusted base point, not oBasePoint, fixes the arc's reach and where the text
// is placed.
IRPoint2d rwTargetPoint = this.CheckAdjustBasePoint(oFixedPoint, oBasePoint);
IDrawControl drawControl = this.LayerFromEnum(eLayer);
// The line width is scaled for the display's DPI before any drawing.
fLineWidth = (float)this.GetWithDpiValue(fLineWidth);
Vector2d vectorCenterToDrawing = new Vector2d(oFixedPoint, rwTargetPoint); // 固定点から当面基準点へ向けてのベクトル。
Angle2d startAngle = new Angle2d(oVector1.Angle());
startAngle.Normal360();
Angle2d endAngle = new Angle2d(oVector2.Angle());
endAngle.Normal360();
Angle2d vectorAngle = new Angle2d(vectorCenterToDrawing.Angle()); // 固定点から当面基準点へのベクトルの角度。
vectorAngle.Normal360();
// This is the signed angle from vector 1 to vector 2. In 180° angle mode a negative result swaps
// start and end, and π is added so the bisector check below still runs. For example, -π/3 becomes
// 2π/3.
double angle = oVector1.Angle(oVector2);
if (angle < 0 && IsAngle180())
{
double exchange = startAngle.Angle;
startAngle.Angle = endAngle.Angle;
endAngle.Angle = exchange;
angle += Math.PI;
}
// If the bisector points more than 90° away from the base-point direction, both ends are turned by
// π so the arc lies on the base point's side. For example, with the bisector at 0° and the base
// point at 180°, the difference is π, so both angles shift by 180°. Zero or negative angles skip
// this.
if (angle > 0)
{
Angle2d bisector = new Angle2d(Angle2d.Bisector(startAngle.Angle, endAngle.Angle));
if (Math.Abs(bisector.DirectionCosine().Angle(vectorAngle.DirectionCosine())) > Math.PI / 2)
{
startAngle.Angle -= Math.PI;
endAngle.Angle -= Math.PI;
startAngle.Normal360();
endAngle.Normal360();
}
}
Arc arc = this.DrawArrowedArc(drawControl, oFixedPoint, rwTargetPoint, startAngle.Angle,
endAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
// Extension lines run from the fixed point to each arc end.
drawControl.DrawShiftedLine(oFixedPoint, 0, arc.StartPoint, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
drawControl.DrawShiftedLine(oFixedPoint, 0, arc.EndPoint, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
// A point-unit copy of the font is used and disposed once the text is drawn. The text arc is
// joined to the arrowed arc so one selection object covers both.
using (Font font = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
{
TextArc textArc = this.DrawTextArc(drawControl, oFixedPoint, rwTargetPoint, startAngle, endAngle, oColor, oTextColor, fLineWidth, sText, font);
textArc.Join(arc);
return new SelectDimensionLineTextArc(textArc);
}
}
/// <summary>
/// Reads the global contour-angle unit setting. The 'as' cast assumes that setting is a
/// UnitChangeContAngle.
/// </summary>
private static bool IsAngle180()
{
UnitChangeContAngle unitChangeContAngle = UnitManager.UnitChange(UnitManager.E_ValueType.ContAngle) as UnitChangeContAngle;
return unitChangeContAngle.AngleRangeVariable.AngleRange == E_AngleRange.Range180;
}
///----------------------------------------------------------------
/// <summary>
/// 角度差寸法線を描く
/// </summary>
/// <remarks>
/// 時計回りで、180度制御を行います。
/// </remarks>
/// <param name="eLayer">作図先のレイヤー</param>
/// <param name="oBasePoint">当面基準位置</param>
/// <param name="oFixedPoint">固定点</param>
/// <param name="oStartPoint">開始角度点</param>
/// <param name="oEndPoint">終了角度点</param>
/// <param name="sText">寸法線の上に書く文字</param>
/// <param name="oColor">寸法線の色。</param>
/// <param name="oTextColor">テキストの色</param>
/// <param name="fLineWidth">寸法線の太さ。</param>
/// <param name="oFont">文字のフォント。</param>
///----------------------------------------------------------------
public SelectDimensionLineTextArc DrawDLineAngleDifference(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
{
IRPoint2d targetPointRW = this.CheckAdjustBasePoint(oFixedPoint, oBasePoint);
IDrawControl drawControl = this.LayerFromEnum(eLayer);
fLineWidth = (float)this.GetWithDpiValue(fLineWidth);
Vector2d vectorCenterToDrawing = new Vector2d(oFixedPoint, targetPointRW); // 固定点から当面基準点へ向けてのベクトル。
Vector2d vectorCenterToStart;
// If a measured point coincides with the fixed point, its direction is undefined, so the direction
// toward the base point is used instead. The same rule applies to the end point.
if (oFixedPoint.Equals(oStartPoint))
{
vectorCenterToStart = vectorCenterToDrawing;
}
else
{
vectorCenterToStart = new Vector2d(oFixedPoint, oStartPoint);
}
Vector2d vectorCenterToEnd;
if (oFixedPoint.Equals(oEndPoint))
{
vectorCenterToEnd = vectorCenterToDrawing;
}
else
{
vectorCenterToEnd = new Vector2d(oFixedPoint, oEndPoint);
}
vectorCenterToStart.Normalize();
vectorCenterToEnd.Normalize();
Angle2d startAngle = new Angle2d(vectorCenterToStart.Angle());
Angle2d endAngle = new Angle2d(vectorCenterToEnd.Angle());
startAngle.Normal360();
endAngle.Normal360();
double angle = vectorCenterToStart.Angle(vectorCenterToEnd);
IRPoint2d startPoint = oStartPoint;
IRPoint2d endPoint = oEndPoint;
// Like DrawDLineAngle, a negative angle in 180° mode swaps the ends. Here the measured points are
// swapped too, so each extension line still meets its own arc end. There is no π correction and no
// bisector flip.
if (angle < 0 && IsAngle180())
{
double exchange = startAngle.Angle;
startAngle.Angle = endAngle.Angle;
endAngle.Angle = exchange;
startPoint = oEndPoint;
endPoint = oStartPoint;
}
Arc arc = this.DrawArrowedArc(drawControl, oFixedPoint, targetPointRW, startAngle.Angle,
endAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
// Unlike the plain angle line, the extension lines start at the measured points, not at the fixed
// point.
drawControl.DrawShiftedLine(startPoint, 0, arc.StartPoint, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
drawControl.DrawShiftedLine(endPoint, 0, arc.EndPoint, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
using (Font font = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
{
TextArc textArc = this.DrawTextArc(drawControl, oFixedPoint, targetPointRW, startAngle, endAngle, oColor, oTextColor, fLineWidth, sText, font);
textArc.Join(arc);
return new SelectDimensionLineTextArc(textArc);
}
}
///----------------------------------------------------------------
/// <summary>
/// 寸法線を描く。
/// </summary>
/// <param name="eLayer">作図先のレイヤー。</param>
/// <param name="oBasePoint">当面基準位置。</param>
/// <param name="oCenterPoint">中心点。</param>
/// <param name="dRadius">半径。</param>
/// <param name="sText">テキスト。</param>
/// <param name="oColor">線の色。</param>
/// <param name="oTextColor">テキストの表示色</param>
/// <param name="fLineWidth">線の太さ。</param>
/// <param name="oFont">フォント。</param>
///----------------------------------------------------------------
public SelectDimensionLineTextLine DrawDLineDiameter(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint, double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
{
IRPoint2d rwTargetPoint = this.CheckAdjustBasePoint(oCenterPoint, oBasePoint);
IDrawControl drawControl = this.LayerFromEnum(eLayer);
fLineWidth = (float)this.GetWithDpiValue(fLineWidth);
// A circle of radius dRadius is crossed with the line from the centre through the adjusted base
// point, giving the diameter's endpoints.
Circle2d workCircle = new Circle2d();
workCircle.RWCenterPoint = new Point2d(oCenterPoint);
workCircle.Radius = dRadius;
Line2d line = new Line2d(oCenterPoint, new Vector2d(oCenterPoint, rwTargetPoint));
var points = CrossPoint_LineCircle.Calc(line, workCircle);
Angle2d parallelAngle = this.CreateTextAngle(line.Angle.Angle);
PointD textPoint = new PointD(rwTargetPoint.X, rwTargetPoint.Z);
// The 0.5 mm spacing is converted to µm and divided by each axis zoom to get world units. The
// offset vector is turned by 90°, and its X part is added or subtracted depending on the sign of
// the text angle.
double interval = UnitChangeFunction.MMToUM(this.TextInterval) / this.DrawManager.XDataZoom;
double intervalY = UnitChangeFunction.MMToUM(this.TextInterval) / this.DrawManager.YDataZoom;
Vector2d vectorHTextInterval = new Vector2d
(
textPoint.ConvertToIRPoint2d,
new Point2d(textPoint.X + intervalY, textPoint.Y + interval) // basePointから縦、横共に0.5mmの位置
);
Vector2d vectorHAlignmentN90Interval = vectorHTextInterval.Plus90();
if (JudgeConstant.IsGreaterThan(parallelAngle.Angle, 0))
{
textPoint.X += vectorHAlignmentN90Interval.X;
textPoint.Y += vectorHAlignmentN90Interval.Z;
}
else
{
textPoint.X -= vectorHAlignmentN90Interval.X;
textPoint.Y += vectorHAlignmentN90Interval.Z;
}
using (Font modifyFont = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
{
// Bounds and TextInfo use a DPI-scaled font whose size is rounded up, while the visible text uses
// modifyFont at the original size.
using (Font measureFont = new Font(oFont.FontFamily, (float)Math.Ceiling(this.GetWithDpiValue(oFont.Size)), oFont.Style, GraphicsUnit.Point))
{
using (TextInfo targetTextInfo = new TextInfo(textPoint.ConvertToIRPoint2d, E_BasePointLocation.CC, parallelAngle, sText, oTextColor, measureFont))
{
// Bounds are measured at the adjusted base point, not at the shifted text point; their bottom edge
// is drawn as the text underline.
var textBounds = drawControl.MeasureString(rwTargetPoint, E_BasePointLocation.CC, parallelAngle.Angle, sText, measureFont);
drawControl.DrawLine(textBounds.LeftBottom, textBounds.RightBottom, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
PointArray2d selectionPoint = new PointArray2d(2);
// With the base point inside the circle, a double-arrowed line joins the two crossing points, and
// its returned ends become the selection ends.
if (rwTargetPoint.DistanceSquared(oCenterPoint) < dRadius * dRadius)
{
var point = drawControl.DrawLine(points[0], points[1], oColor, fLineWidth, DashStyle.Solid, ArrowCup.BOTH);
selectionPoint[0] = point[0];
selectionPoint[1] = point[1];
}
else
{
IRPoint2d pt0, pt1;
IRPointArray2d point;
// With a single crossing point, the direction from the base point is scaled by the axis zooms
// before normalizing, so the outside arrows follow the on-screen direction. Each shifted line is
// drawn twice: once with arrows, and once without to collect the endpoints used for selection.
if (points.Count == 1)
{
pt0 = points[0];
pt1 = points[0];
Vector2d targetVector = new Vector2d(rwTargetPoint, pt0);
targetVector.X *= this.DrawManager.XDataZoom;
targetVector.Z *= this.DrawManager.YDataZoom;
targetVector.Normalize();
Angle2d targetVectorAngle = new Angle2d(targetVector.Angle());
targetVectorAngle.Normal360();
Vector2d targetVectorDirectionCosine = targetVectorAngle.DirectionCosine();
drawControl.DrawShiftedInvertedLine(pt0, 30, pt1,
30, targetVectorDirectionCosine, oColor, fLineWidth, DashStyle.Solid, ArrowCup.BOTH);
point = drawControl.DrawShiftedInvertedLine(pt0, 30, pt1,
30, targetVectorDirectionCosine, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
}
else
{
pt0 = (points[0]);
pt1 = (points[1]);
drawControl.DrawShiftedInvertedLine(pt0, 30, pt1,
30, oColor, fLineWidth, DashStyle.Solid, ArrowCup.BOTH);
point = drawControl.DrawShiftedInvertedLine(pt0, 30, pt1,
30, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
}
selectionPoint[0] = point[0];
selectionPoint[1] = point[1];
// A leader joins the text underline to the crossing point nearer the base point. That underline
// corner replaces the matching selection end. For example, if pt0 is nearer, selectionPoint[0]
// becomes the left-bottom corner.
if (rwTargetPoint.DistanceSquared(pt0) < rwTargetPoint.DistanceSquared(pt1))
{
var leftBottom = textBounds.LeftBottom;
var left = new Point2d(leftBottom.X, textBounds.LeftBottom.Y);
drawControl.DrawLine(left, pt0, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
selectionPoint[0] = left;
}
else
{
var rightBottom = textBounds.RightBottom;
var right = new Point2d(rightBottom.X, textBounds.RightBottom.Y);
drawControl.DrawLine(right, pt1, oColor, fLineWidth, DashStyle.Solid, ArrowCup.NONE);
selectionPoint[1] = right;
}
}
// The text is drawn last, at the offset point and parallel to the diameter line, using the
// unscaled font.
drawControl.DrawText(textPoint, E_BasePointLocation.CC, parallelAngle.Angle, sText, oTextColor, modifyFont, false);
return new SelectDimensionLineTextLine(new TextLine(selectionPoint[0], selectionPoint[1], oColor, fLineWidth, targetTextInfo));
}
}
}
}
#endregion
#region オーバービュー
#region バックグラウンドレンダラー関連
/// <summary>
/// Excluded from serialization like moDrawManager, so it is null after deserialization until
/// assigned again.
/// </summary>
[NonSerialized]
[UsingAttribute]
private DataOverviewDrawManager moOverviewDrawManager;
private bool mtIsOverViewEnabled;
#endregion
#region オーバービュー表示フラグ
/// <summary>
/// グラフ全表示オーバービューフラグの参照もしくは設定
/// </summary>
[NonSerialized]
private bool mtAllAreaDisplay = false;
#endregion
#endregion
#endregion
#region Visible Layout
private bool mtDisplayLayout = false;
#endregion
}
}
