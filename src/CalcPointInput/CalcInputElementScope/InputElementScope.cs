/*
 * Runs a two-pick input in which the user names a start and an end form point by choosing result
 * elements of type point, line, circle or ellipse. MouseMove keeps refreshing the candidate list
 * under the cursor for highlighting. MouseDown, or a click in the result list, fixes one element,
 * opening a chooser dialog when several candidates overlap. It then looks up the form point for
 * that element's geometric point and hands the index to RegistCalcPoint, which advances the mode
 * from First to Last to End. ActiveElementRecall routes each pick into the start or end slot
 * according to that mode. CreateResult packages both indices, their form points, cursor
 * orientations and picked elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calc22d = Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using E_CursorType = Brasanor.Selrazo.Tims.Drawing.CustomCursors.E_CursorType;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope
{
    /// <summary>
    /// 指定要素の範囲型:フォームの構成点を指定入力
    /// </summary>
    public class InputElementScope : CalcPointInputType
    {
        /// <summary>
        /// 現在計算領域にある検出系計算要素に対して、座標位置で要素の候補抽出をした一覧を表します。
        /// </summary>
        private List<BaseContAnaProcess> moActiveElements;
        /// <summary>
        /// 呼出し対象に設定した結果要素を表します。
        /// </summary>
        private BaseContAnaProcess moElementRecallStart;
        /// <summary>
        /// Element picked for the end point; it is written through ActiveElementRecall whenever the
        /// mode is Last or End.
        /// </summary>
        private BaseContAnaProcess moElementRecallEnd;
        /// <summary>
        /// 指定領域点として設定したフォーム点番号を表します。
        /// </summary>
        private int miActivePoint;
        /// <summary>
        /// Copied from miActivePoint when the first pick is registered; Draw and CreateResult read
        /// it as the start form point index.
        /// </summary>
        private int miStartIndex;
        /// <summary>
        /// Overwritten by every pick registered in Last or End mode, so only the latest end pick
        /// survives.
        /// </summary>
        private int miEndIndex;
        /// <summary>
        /// ガイド線表示のための設定値
        /// </summary>
        private E_CursorVerticalHorizontal meStartVerticalHorizontal;
        /// <summary>
        /// Orientation captured at the moment the end point is registered, not read again later.
        /// </summary>
        private E_CursorVerticalHorizontal meEndVerticalHorizontal;
        /// <summary>
        /// 入力状態を表します。
        /// </summary>
        private E_InputMode meInputMode;

        /// <summary>
        /// 描画対象要素呼出し記憶領域に設定されている描画対象要素をクリアします。
        /// </summary>
        public override void ActiveElementsClear() {
            // The null check means the redraw event is raised only when something was highlighted,
            // so repeated calls are silent.
            if (moActiveElements != null)
            {
                this.moActiveElements = null;
                OnCalcPointDraw();
            }
        }

        /// <summary>
        /// First mode reads and writes the start slot; any other mode (Last or End) uses the end
        /// slot, so clearing it after a failed pick in Last leaves the start element intact.
        /// </summary>
        private BaseContAnaProcess ActiveElementRecall
        {
            get { return (E_InputMode.First == meInputMode) ? moElementRecallStart : moElementRecallEnd; }
            set { if (E_InputMode.First == meInputMode)
                    moElementRecallStart = value;
                  else
                    moElementRecallEnd = value;
            }

        }

        /// <summary>
        /// True whenever a candidate list is held, whatever its count.
        /// </summary>
        internal override bool IsSelectionDraw
        {
        
            get
            {
                if (moActiveElements != null)
                {
                    return true;
                }
                else { return false; }
            }
        }
        /// <summary>
        /// Returns the form point at miActivePoint, the most recently located point, which may be
        /// either the start or the end.
        /// </summary>
        internal override Calc22d.Element.Point2d GetSelectPoint 
        {
            get
            {
                return (Calc22d.Element.Point2d)ContAnaManager.FormDataManager.SelectFormPoint(miActivePoint);
            }
        }

        /// <summary>
        /// InputElementScopeクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="oFrameContAna">FrameContAnaクラスインスタンス</param>
        public InputElementScope(FrameContAna oFrameContAna) : base(oFrameContAna) { meInputMode = E_InputMode.First; }

        /// <summary>
        /// 計算点をクリックした際に反応できるものを表示します。
        /// </summary>
        public override E_CursorType MousePointerType
        {
            // Any vertical/horizontal setting other than Vertical falls back to the horizontal
            // cursor.
            get { return (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal) ?
                 E_CursorType.VEREXT : E_CursorType.HOREXT; }
        }
        /// <summary>
        /// 検出計算機能のみ使用します。
        /// </summary>
        /// <returns>検出計算機能のみ使用するか</returns>
        public override bool IsCalculator
        {
            get { return false; }
        }

        /// <summary>
        /// 垂直・水平を使用するか
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            // The cursor follows the vertical/horizontal setting, and each pick records that
            // setting with its point.
            get { return true; }
        }

        /// <summary>
        /// 標準線・制限なし線描画を使用するか
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        /// <summary>
        /// 一つ前の入力座標を削除するか
        /// </summary>
        public override bool IsMove
        {
            get { return false; }
        }

        /// <summary>
        /// 取り消しボタンが使用できるか
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                // Undo is offered only between the two picks; once the end is registered (End
                // mode) it is no longer available.
                return (E_InputMode.Last ==
                    meInputMode);
            }
        }

        /// <summary>
        /// 描画を行います
        /// </summary>
        /// <param name="obj">IResultDrawControlインスタンス</param>
        /// <param name="eLayer">対象であるレイヤー</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Candidates are always drawn on the Selection layer in the candidacy colour, whatever
            // eLayer is passed.
            if (moActiveElements != null)
            {
                foreach (BaseContAnaProcess oActiveElement in moActiveElements)
                {
                    oActiveElement.SelectedPreview(obj, E_TargetLayer.Selection, FrameContAna.ContAnaManager.CalcElementDisplayCond.MultyResultColorCond.CandidacyColor);
                }
            }
            // While waiting for the end pick, the chosen start element and an X mark at the start
            // point are shown in the selection colour.
            if (meInputMode == E_InputMode.Last)
            {
                moElementRecallStart.SelectedPreview(obj, E_TargetLayer.Selection, SelectColor);
                // Unlike the element previews, the start mark is drawn on the layer passed in.
                obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex), SelectMark, SelectColor);
            }
        }

        /// <summary>
        /// 画面を描画するかのチェックを行います。
        /// </summary>
        public override bool IsDraw
        {
            get
            {
                return (E_InputMode.Last == meInputMode);
            }
        }

        /// <summary>
        /// 画面上に計算点の入力作業を誘導する説明を表示させます。(画面上に表示させるテキスト内容のリソースキー)
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Last and End share the end prompt; only First shows the start prompt.
                return (E_InputMode.First == meInputMode) ? "Res_ElementScope_Start_Explanation" : "Res_ElementScope_End_Explanation";
            }
        }

     

        /// <summary>
        /// 計算結果成立後の判定処理。
        /// </summary>
        public override CalcPointInputTypeResult CreateResult()
        {
            // Both indices are resolved against whichever form is selected when this runs, so the
            // form selection must not change between the picks and the result.
            return new InputElementScopeResult(FrameContAna,
                this.meStartVerticalHorizontal,this.meEndVerticalHorizontal,
                FrameContAna.ContAnaManager.FormDataManager
                    .FormPoint(FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miStartIndex)
                , FrameContAna.ContAnaManager.FormDataManager
                    .FormPoint(FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miEndIndex)
                ,miStartIndex, miEndIndex, moElementRecallStart, moElementRecallEnd);
        }

        /// <summary>
        /// 始点入力状態に戻します
        /// </summary>
        public override void Undo()
        {
            // Only the mode is reset; the stored start index and elements remain until the next
            // pick overwrites them.
            meInputMode = E_InputMode.First;

            // Reverses the menu flag that RegistCalcPoint set on the first pick.
            ContAnaMenuTool.SetFormScopeLastMode = false;
        }

        /// <summary>
        /// Mouseを押した際の処理を行います。
        /// </summary>
        /// <param name="oDisplayController">IDisplayControllerインスタンス</param>
        /// <param name="oClickPoint">Mouse座標</param>
        /// <param name="oCursorInputBand">Mouse座標に対するカーソル描画バンド</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, Calc22d.Element.IRPoint2d oClickPoint
            ,CursorInputBand oCursorInputBand)
        {
            // The base may use this press to resize the previous rectangle result; this class
            // allows that only in First mode, before the start is picked.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);
            if (IsLastResultModified)
            {
                return;
            }

            this.moActiveElements =
                this.ContAnaManager.CalcResultElementRecall((IElementSelectionControl)oDisplayController, oClickPoint, this.FrameContAna.DisplayMode, true);
            // Nothing under the click leaves the mode and stored picks unchanged.
            if (this.moActiveElements == null)
            {
                return;
            }

            // With overlapping candidates, for example three, the user chooses in a modal dialog;
            // pressing OK stores the choice, any other result leaves the slot empty and the press
            // ends.
            if (1 < this.moActiveElements.Count)
            {
                // Cleared first so that a cancelled dialog cannot leave an earlier element in the
                // current slot.
                this.ActiveElementRecall = null;
                using (FrmSelectElementRecall obj = new FrmSelectElementRecall())
                {
                    // Hovering items in the dialog goes through ResultCalcAreaHover, which
                    // replaces the candidate list with the single hovered element for preview.
                    obj.ClickCalcDataEvent += new EventHandler<ResultCalcDataEventArgs>(this.OnClickCalcData);
                    obj.ChangeIconSize(FrameContAna.ResultIconSize);
                    obj.InitSettings(this.moActiveElements);
                    if (obj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.ActiveElementRecall = obj.SelectElement;
                    }
                    // Removing a fresh delegate with the same target and method detaches the
                    // earlier subscription, because delegates compare by target and method.
                    obj.ClickCalcDataEvent -= new EventHandler<ResultCalcDataEventArgs>(this.OnClickCalcData);
                }
                if (this.ActiveElementRecall == null)
                {
                    return;
                }
            }
            else
            {
                // A single candidate is taken without asking.
                this.ActiveElementRecall = this.moActiveElements[0];
            }

            CalcElement oCalcElement = this.ActiveElementRecall as CalcElement;
            // The index comes from the selected form's point list, matched against the element's
            // geometric point within the cursor band; -1 means no match.
            this.miActivePoint = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(),
                oCalcElement.Coord2GeometricElementPoint,oCursorInputBand);
            if (this.miActivePoint == -1)
            {
                // On no match the current slot is cleared and the mode stays as it was, so the
                // user can pick again.
                this.ActiveElementRecall = null;
                return;
            }
            this.RegistCalcPoint();
        }

        /// <summary>
        /// Mouseを移動した際の処理を行います。
        /// </summary>
        /// <param name="oDisplayController">IDisplayControllerインスタンス</param>
        /// <param name="oClickPoint">Mouse座標</param>
        /// <param name="oCursorInputBand">Mouse座標に対するカーソル描画バンド</param>
        public override void MouseMove(IDisplayController oDisplayController, Calc22d.Element.IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base sets the cursor shape, including handle cursors for the previous rectangle.
            base.MouseMove(oDisplayController, oClickPoint, oCursorInputBand);
            // The flag reflects the last MouseDown, so after a press that resized the rectangle,
            // candidate tracking pauses until the next press resets it.
            if (!IsLastResultModified)
            {
                this.moActiveElements = ContAnaManager.CalcResultElementRecall((IElementSelectionControl)oDisplayController, oClickPoint, FrameContAna.DisplayMode, true);
                OnCalcPointDraw();
            }
        }

        /// <summary>
        /// 結果リスト上で結果にカーソルを合わせた場合に計算を発生する処理を行います。
        /// </summary>
        public override void ResultCalcAreaHover(BaseContAnaProcess obj)
        {
            // Cleared before the check so hovering an ineligible result removes any highlight.
            moActiveElements = null;
            if (IsElementCheck(obj))
            {
                this.moActiveElements = new List<BaseContAnaProcess>();
                this.moActiveElements.Add(obj);
            }
            OnCalcPointDraw();
        }

        private void OnClickCalcData(object sender, ResultCalcDataEventArgs e)
        {
            // Dialog events carry the hovered result as an object, so it is cast before reuse.
            ResultCalcAreaHover((BaseContAnaProcess)e.ResultCalcData);
        }

        /// <summary>
        /// 結果リスト上で結果要素をクリックした場合に計算を発生する処理を行います。
        /// </summary>
        public override void ResultCalcAreaClick(BaseContAnaProcess obj)
        {
            // A list click skips the candidate dialog: an eligible element becomes the pick
            // directly.
            moActiveElements = null;
            if (IsElementCheck(obj))
            {
                this.ActiveElementRecall = obj;
                CalcElement oCalcElement = this.ActiveElementRecall as CalcElement;
                
                // The cursor band is built from the current pointer type at the element's own
                // point, so the vertical/horizontal setting applies just as it would for a mouse
                // pick.
                this.miActivePoint = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(),
                    oCalcElement.Coord2GeometricElementPoint, 
                    this.FrameContAna.ActiveController.CreateCursorInputBand(this.MousePointerType, oCalcElement.Coord2GeometricElementPoint));

                if (this.miActivePoint == -1)
                {
                    this.ActiveElementRecall = null;
                    return;
                }
                this.RegistCalcPoint();
            }
        }

        /// <summary>
        /// Accepts only elements in the frame's display coordinate mode, with a status other than
        /// None or CalcError, and of recall type Point, Line, Circle or Ellipse; a line in
        /// CalcError, for example, is rejected.
        /// </summary>
        private bool IsElementCheck(BaseContAnaProcess obj)
        {
            if (FrameContAna.DisplayMode != obj.CoordinateMode)
            {
                return false;
            }
            if (E_ProcessCondition.None == obj.Status || E_ProcessCondition.CalcError == obj.Status)
            {
                return false;
            }
            if (obj.ElementRecallType == E_ElementRecallType.Point ||
                obj.ElementRecallType == E_ElementRecallType.Line ||
                obj.ElementRecallType == E_ElementRecallType.Circle ||
                obj.ElementRecallType == E_ElementRecallType.Ellipse)
            {
                return true;
            }
            return false;
        }

        protected override bool IsLastResultModificationOk
        {
            get
            {
                // Resizing the previous rectangle is allowed only before the start point exists.
                return meInputMode == E_InputMode.First;
            }
        }
        /// <summary>
        /// 計算点を入力します
        /// </summary>
        private void RegistCalcPoint()
        {
            // First stores the start and moves to Last; Last stores the end and moves to End; in
            // End each further pick replaces the end and raises the add notification again.
            switch (this.meInputMode)
            {
                case E_InputMode.First:
                    meInputMode = E_InputMode.Last;
                    // Set here and cleared by Undo, so the menu can tell that a start point is
                    // pending.
                    ContAnaMenuTool.SetFormScopeLastMode = true;
                    miStartIndex = miActivePoint;
                    meStartVerticalHorizontal = CursorVerticalHorizontal;
                    // Menu, drawing and prompt are refreshed because IsUndo, IsDraw and
                    // ExplanationResKey all change with the mode.
                    OnMenuUpdate();
                    OnCalcPointDraw();
                    OnChangeComment();
                    break;
                case E_InputMode.Last:
                    meInputMode = E_InputMode.End;
                    miEndIndex = miActivePoint;
                    meEndVerticalHorizontal = CursorVerticalHorizontal;
                    // The add notification is raised only once both indices are set.
                    OnCalcPointAdd();
                    break;
                case E_InputMode.End:
                    miEndIndex = miActivePoint;
                    meEndVerticalHorizontal = CursorVerticalHorizontal;
                    OnCalcPointAdd();
                    break;
                default: break;
            }
        }
    }
}
