/*
 * Provides the common base for calc point input modes, which derived classes complete through
 * abstract capability flags, drawing and prompt keys, and virtual hooks that do nothing by
 * default. The constructor keeps the last input result when it came from a rectangle-scope input.
 * While IsLastResultModificationOk allows it, MouseDown lets the user drag that rectangle's
 * corners or edges and MouseMove shows matching resize cursors. mtLastResultModified tells derived
 * classes whether the current press was used for that resize, so they can stop their own handling.
 * Derived classes report state changes through the protected On… helpers, which raise the public
 * events. Operation settings and colours are read live from shared configuration objects.
 */
using System;
using System.Collections.Generic;
using Calc22d = Brasanor.Selrazo.Calc2d;
using System.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using E_CursorType = Brasanor.Selrazo.Tims.Drawing.CustomCursors.E_CursorType;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 計算点入力タイプ
    /// </summary>
    public abstract class CalcPointInputType
    {
        #region メンバ変数

        /// <summary>
        /// 選択モードか
        /// </summary>
        private bool mtSelectMode;

        /// <summary>
        /// FrameContAnaクラスインスタンスを表します。
        /// </summary>
        private FrameContAna moFrameContAna;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CalcPointInputTypeクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="oFrameContAna">FrameContAnaクラスインスタンス</param>
        protected CalcPointInputType(FrameContAna oFrameContAna)
        {
            // Must be assigned before the next line, because the ContAnaManager property reads
            // through moFrameContAna.
            moFrameContAna = oFrameContAna;
            // The as-cast yields null when the last result was some other input type, and then all
            // rectangle resizing is skipped; it is captured once and never replaced.
            moLastRectScopeResult = ContAnaManager.ActiveProcess.CalcPointBuffer.LastInputTypeResult as CalcInputRectangleScope.InputRectangleScopeResult;

        }

        #endregion

        #region public-メソッド

        /// <summary>
        /// 計算点をクリックした際に反応できるものを表示します。
        /// </summary>
        public abstract E_CursorType MousePointerType { get; }

        /// <summary>
        /// 検出計算機能のみ使用します。
        /// </summary>
        public abstract bool IsCalculator{ get; }

        /// <summary>
        /// 垂直・水平を使用するか
        /// </summary>
        public abstract bool IsCursorVerticalHorizontal { get; }

        /// <summary>
        /// 標準線・制限なし線描画を使用するか
        /// </summary>
        public abstract bool IsCursorStandardLimitless { get; }

        /// <summary>
        /// 一つ前の入力座標を削除するか
        /// </summary>
        public abstract bool IsMove { get;}

        /// <summary>
        /// 取り消しボタンが使用できるか
        /// </summary>
        public abstract bool IsUndo { get;}

        /// <summary>
        /// 繰り返しを行うかのチェックをします
        /// </summary>
        /// <param name="oLastInputTypeResult"></param>
        /// <returns>繰り返しの結果</returns>
        public virtual bool IsRepeat(CalcPointInputTypeResult oLastInputTypeResult) { return false; }

        /// <summary>
        /// 計算結果成立後の判定処理。
        /// </summary>
        public virtual CalcPointInputTypeResult CreateResult() { return null; }

        /// <summary>
        /// 検出計算への反映
        /// </summary>
        public virtual void Calculator() { }

        /// <summary>
        /// 座標の前を削除する
        /// </summary>
        /// <returns>処理がされたか否か</returns>
        public virtual bool MoveBefore() { return false; }
        /// <summary>
        /// 座標の後ろを削除する
        /// </summary>
        /// <returns>処理がされたか否か</returns>
        public virtual bool MoveBack() { return false; }

        /// <summary>
        /// 入力を取り消します
        /// </summary>
        public virtual void Undo() { }


        /// <summary>
        /// Mouseを押した際の処理を行います。
        /// </summary>
        /// <param name="oDisplayController">IDisplayControllerインスタンス</param>
        /// <param name="oClickPoint">Mouse座標</param>
        /// <param name="oCursorInputBand">Mouse座標に対するカーソル描画バンド</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public virtual void MouseDown(IDisplayController oDisplayController, Calc22d.Element.IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Reset on every press so IsLastResultModified describes only the current press.
            mtLastResultModified = false;
            // A derived class that disallows modification never reaches the rectangle handling.
            if (!this.IsLastResultModificationOk)
            {
                return;
            }

            if (moLastRectScopeResult != null)
            {
                // Hit-tests the click against the previous rectangle and maps the handle hit to
                // the matching base point location.
                var eLastResultElementModifyName = moLastRectScopeResult.GetPositionLocation((IElementSelectionControl)oDisplayController, oClickPoint);
                E_BasePointLocation eBasePointLocation;
                switch (eLastResultElementModifyName)
                {
                    case Document.Control.FrameSelection.E_HitPointType.LeftTop: eBasePointLocation = E_BasePointLocation.LeftTop; break;
                    case Document.Control.FrameSelection.E_HitPointType.RightTop: eBasePointLocation = E_BasePointLocation.RightTop; break;
                    case Document.Control.FrameSelection.E_HitPointType.RightBottom: eBasePointLocation = E_BasePointLocation.RightBottom; break;
                    case Document.Control.FrameSelection.E_HitPointType.LeftBottom: eBasePointLocation = E_BasePointLocation.LeftBottom; break;
                    case Document.Control.FrameSelection.E_HitPointType.Left: eBasePointLocation = E_BasePointLocation.Left; break;
                    case Document.Control.FrameSelection.E_HitPointType.Top: eBasePointLocation = E_BasePointLocation.Top; break;
                    case Document.Control.FrameSelection.E_HitPointType.Right: eBasePointLocation = E_BasePointLocation.Right; break;
                    case Document.Control.FrameSelection.E_HitPointType.Bottom: eBasePointLocation = E_BasePointLocation.Bottom; break;
                    // A click off every handle returns with the flag still false, leaving the
                    // press to the derived class.
                    default: return;
                }

                // Set before tracking, so even when the drag yields nothing or encloses no points
                // the press still counts as used.
                mtLastResultModified = true;

                // Starts an interactive drag from the rectangle's current left, top, width and
                // height; a null result leaves the stored rectangle unchanged.
                ContainRectangleD oRectangleD = oDisplayController.RectTracker(oClickPoint, eBasePointLocation, moLastRectScopeResult.Area.Left,
                moLastRectScopeResult.Area.Top, moLastRectScopeResult.Area.Width, moLastRectScopeResult.Area.Height);
                if (oRectangleD == null)
                {
                    return;
                }

                // Collects selected-form points inside the dragged area from X,Y to Right,Bottom;
                // an empty result keeps the old rectangle.
                List<int> ActiveFormPointList = ContAnaManager.SearchFormPointsArea(ContAnaManager.FormDataManager.SelectFormPointList(), oRectangleD.RectangleD.X,
                oRectangleD.RectangleD.Y, oRectangleD.RectangleD.Right, oRectangleD.RectangleD.Bottom);
                if (ActiveFormPointList.Count == 0)
                {
                    return;
                }
                // The new area is stored only after it is known to contain at least one form
                // point, then the process condition is refreshed.
                moLastRectScopeResult.SetCalcPoint(oRectangleD.RectangleD);
                ContAnaManager.UpdateProcessCond(true, false);
            }
        }

        /// <summary>
        /// Mouseを移動した際の処理を行います。
        /// </summary>
        /// <param name="oDisplayController">IDisplayControllerインスタンス</param>
        /// <param name="oClickPoint">Mouse座標</param>
        /// <param name="oCursorInputBand">Mouse座標に対するカーソル描画バンド</param>
        public virtual void MouseMove(IDisplayController oDisplayController, Calc22d.Element.IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Cursor feedback follows the same handle hit test as MouseDown: LeftTop and
            // RightBottom share one diagonal cursor, LeftBottom and RightTop the other, and edges
            // get horizontal or vertical cursors.
            if (this.IsLastResultModificationOk)
            {
                if (moLastRectScopeResult != null)
                {
                    var eLastResultElementModifyName = moLastRectScopeResult.GetPositionLocation((IElementSelectionControl)oDisplayController, oClickPoint);

                    switch (eLastResultElementModifyName)
                    {
                        case Document.Control.FrameSelection.E_HitPointType.LeftTop:
                        case Document.Control.FrameSelection.E_HitPointType.RightBottom:
                            oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.RIGHTBOTTOM);
                            return;
                        case Document.Control.FrameSelection.E_HitPointType.LeftBottom:
                        case Document.Control.FrameSelection.E_HitPointType.RightTop:
                            oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.LEFTBOTTOM);
                            return;
                        case Document.Control.FrameSelection.E_HitPointType.Left:
                        case Document.Control.FrameSelection.E_HitPointType.Right:
                            oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.HORIZONTAL);
                            return;
                        case Document.Control.FrameSelection.E_HitPointType.Top:
                        case Document.Control.FrameSelection.E_HitPointType.Bottom:
                            oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.VERTICAL);
                            return;
                        default:
                            // Off the handles the mode's own pointer type is shown.
                            oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, this.MousePointerType);
                            return;
                    }
                }
                else
                {
                    oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, this.MousePointerType);
                }
            }
            else
            {
                // Without permission to modify, the mode's own cursor is always used.
                oDisplayController.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, this.MousePointerType);
            }
        }

        /// <summary>
        /// Mouseを離した際の処理を行います。
        /// </summary>
        /// <param name="oDisplayController">IDisplayControllerインスタンス</param>
        /// <param name="oClickPoint">Mouse座標</param>
        /// <param name="oCursorInputBand">Mouse座標に対するカーソル描画バンド</param>
        public virtual void MouseUp(IDisplayController oDisplayController, PointD oClickPoint, CursorInputBand oCursorInputBand) { }

        /// <summary>
        /// 描画を行います
        /// </summary>
        /// <param name="obj">IResultDrawControlインスタンス</param>
        /// <param name="eLayer">対象であるレイヤー</param>
        public abstract void Draw(IResultDrawControl obj, E_TargetLayer eLayer);

        /// <summary>
        /// 画面を描画するかのチェックを行います。
        /// </summary>
        public abstract bool IsDraw { get; }

        /// <summary>
        /// 画面上に計算点の入力作業を誘導する説明を表示させます。(画面上に表示させるテキスト内容のリソースキー)
        /// </summary>
        public abstract string ExplanationResKey { get; }

        /// <summary>
        /// 結果リスト上で結果にカーソルを合わせた場合に計算を発生する処理を行います。
        /// </summary>
        public virtual void ResultCalcAreaHover(ContAnaProcess.BaseContAnaProcess obj) { }

        /// <summary>
        /// 結果リスト上で結果要素をクリックした場合に計算を発生する処理を行います。
        /// </summary>
        public virtual void ResultCalcAreaClick(ContAnaProcess.BaseContAnaProcess obj) { }

        /// <summary>
        /// 結果リスト上でパラメータをクリックした場合に計算を発生する処理を行います。
        /// </summary>
        public virtual void ResultParamAreaClick(ContAnaProcess.BaseContAnaProcess oBaseContAnaProcess, ContAnaProcess.Parameter.ParameterValue oParameterValue) { }

        /// <summary>
        /// 計算要素等の入力版でのハイライトを一度全てクリアする
        /// ※以前の計算要素選択記録を全てクリアする際に使用
        /// </summary>
        public virtual void ActiveElementsClear() { }

        #endregion

        #region public-プロパティ

        /// <summary>
        /// 選択モードを取得・設定します
        /// </summary>
        public bool SelectMode
        {
            get { return mtSelectMode; }
            set { mtSelectMode = value; }
        }

        /// <summary>
        /// FrameContAnaクラスインスタンスを取得します。
        /// </summary>
        public FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        #endregion

        #region private-プロパティ

        /// <summary>
        /// 検出系のメニュー・ツール・セルビュー要素・セルビューの更新要求
        /// </summary>
        public event EventHandler<EventArgs> MenuUpdateEvent;
        /// <summary>
        /// 検出系評価項目への計算点追加・変更通知
        /// </summary>
        public event EventHandler<EventArgs> CalcPointAddEvent;
        /// <summary>
        /// 検出系計算点再描画
        /// </summary>
        public event EventHandler<EventArgs> CalcPointDrawEvent;
        /// <summary>
        /// コメント変更通知
        /// </summary>
        public event EventHandler<EventArgs> ChangeCommemtEvent;
        /// <summary>
        /// 検出系結果要素選択状態通知
        /// </summary>
        public event EventHandler<EventArgs> CalcResultSelectEvent;
        /// <summary>
        /// 検出系結果要素再描画
        /// </summary>
        public event EventHandler<EventArgs> CalcResultDrawEvent;

        /// <summary>
        /// Each helper below checks the event field for subscribers before invoking it, so raising
        /// with no subscribers does nothing.
        /// </summary>
        protected void OnMenuUpdate()
        {
            if (MenuUpdateEvent != null)
            {
                MenuUpdateEvent(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Derived classes raise this when a calc point has been added or changed.
        /// </summary>
        protected void OnCalcPointAdd()
        {
            if (CalcPointAddEvent != null)
            {
                CalcPointAddEvent(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Redraw request for the input's calc points and highlights.
        /// </summary>
        protected void OnCalcPointDraw()
        {
            if (CalcPointDrawEvent != null)
            {
                CalcPointDrawEvent(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Raised when the guidance text may have changed, for example after ExplanationResKey
        /// switches.
        /// </summary>
        protected void OnChangeComment()
        {
            if (ChangeCommemtEvent != null)
            {
                ChangeCommemtEvent(this, EventArgs.Empty);
            }
        }
        protected void OnCalcResultSelect()
        {
            if (CalcResultSelectEvent != null)
            {
                CalcResultSelectEvent(this, EventArgs.Empty);
            }
        }
        protected void OnCalcResultDraw()
        {
            if (CalcResultDrawEvent != null)
            {
                CalcResultDrawEvent(this, EventArgs.Empty);
            }
        }

        #endregion

        #region protect-プロパティ
        /// <summary>
        /// 一度前の入力情報を修正できるか
        /// </summary>
        protected virtual bool IsLastResultModificationOk
        {
            // By default every input mode allows resizing the previous rectangle; derived classes
            // narrow this.
            get { return true; }
        }

        /// <summary>
        /// 最終計算結果情報をもとに とった計算結果情報と差異があるか
        /// </summary>
        protected bool IsLastResultModified
        {
            // Only meaningful after MouseDown, which is where it is reset and set.
            get { return mtLastResultModified; }
        }

        /// <summary>
        /// ContAnaManagerクラスインスタンスを取得します。
        /// </summary>
        public ContAnaManager ContAnaManager
        {
            get { return moFrameContAna.ContAnaManager; }
        }

        /// <summary>
        /// 繰り返し計算するか
        /// </summary>
        protected bool Repeat
        {
            // Read from the global operation settings on every access, never cached.
            get { return ContAnaSystemCond.GetInstance.OperationCond.Repeat; }
        }

        /// <summary>
        /// Because this is read live, a derived class that needs the orientation in force at pick
        /// time must copy it when the pick happens.
        /// </summary>
        protected E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            get { return ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal; }
        }

        protected E_CursorStandardLimitless CursorStandardLimitless
        {
            get { return ContAnaSystemCond.GetInstance.OperationCond.CursorStandardLimitless; }
        }


        /// <summary>
        /// 要素選択色を取得します。
        /// </summary>
        protected Color SelectColor
        {
            // Colours come from the manager's current display conditions on each access, so a
            // settings change applies to the next draw.
            get { return ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.ActiveColor; }
        }

        /// <summary>
        /// 要素の未選択色を取得します。
        /// </summary>
        protected Color SelectNoneColor
        {
            get { return ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.InputColor; }
        }


        /// <summary>
        /// 候補要素色を取得します
        /// </summary>
        protected Color CandidacyColor
        {
            get { return ContAnaManager.CalcElementDisplayCond.MultyResultColorCond.CandidacyColor; }
        }

        /// <summary>
        /// 選択済み要素色を取得します
        /// </summary>
        protected Color MultiSelectedColor
        {
            get { return ContAnaManager.CalcElementDisplayCond.MultyResultColorCond.SelectedColor; }
        }

        /// <summary>
        /// 計算点選択時のMark生成
        /// </summary>
        protected E_DotType SelectMark
        {
            // Every input mode marks a selected calc point with an X.
            get { return E_DotType.X; }
        }
        #endregion

        #region private-メンバ変数
        /// <summary>
        /// 結果要素カーソル合わせ指定範囲型のクラスで作成された実行履歴を取得します。
        /// </summary>
        private readonly CalcInputRectangleScope.InputRectangleScopeResult moLastRectScopeResult;
        /// <summary>
        /// 最終計算結果情報をもとに とった計算結果情報と差異があるか
        /// </summary>
        private bool mtLastResultModified;

        #endregion

		#region protect-メソッド

        /// <summary>
        /// 計算要素選択候補をハイライト表示するかのチェックをします。(取得する要素で計算要素の場合)
        /// </summary>
        internal virtual bool IsSelectionDraw { get { return false; } }

        #endregion

        /// <summary>
        /// Derived classes override this to report their current selected point; the base keeps a
        /// plain auto-property value.
        /// </summary>
        internal virtual Calc22d.Element.Point2d GetSelectPoint {get;set;}

        #region 共通関数
        /// <summary>
        /// Converts point by point into a same-length array; an empty input gives an empty array.
        /// </summary>
        protected static System.Drawing.PointF[] CreateDrawArray(PointD[] oPoints)
        {
            PointF[] PointF = new PointF[oPoints.Length];
            for (int i = 0; i < oPoints.Length; i++)
            {
                PointF[i] = oPoints[i].ConvertToPointF;
            }
            return PointF;
        }

        /// <summary>
        /// The last valid point index of the selected form in the active coordinate mode: a form of
        /// 10 points gives 9, and an empty form gives -1.
        /// </summary>
        public int SelectFormLastIndexNumber
        {
            get
            {
                return ContAnaManager.FormDataManager.FormPointLength(ContAnaManager.FormDataManager.ActiveProcessCoordinateMode,
                    ContAnaManager.FormDataManager.SelectFormNumber) - 1;
            }
        }
        #endregion
    }
}
