/*
 * Lets the user pick a range of points on the selected form by angle from an angle base point,
 * either by clicking or by typing an angle into a calculator dialog. In repeat mode it picks a
 * repeat pair instead. meInputMode steps through First, Last and End. SelectMode is a side state
 * used while the user picks one point from several candidates. RegistCalcPoint advances the mode
 * and, once an end point is known, calls OnCalcPointAdd. CreateResult then packages the start and
 * end indices, their form points, both search vectors and the cursor type captured at pick time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope
{
    /// <summary>
    /// 範囲内指定方式
    /// </summary>
    public class InputAngleFormScope : CalcPointInputType
    {
        /// <summary>
        /// Cursor type stored when a point is picked, so the result records the cursor that was
        /// active then rather than the one showing when the result is built.
        /// </summary>
        E_CursorType meCursorType;

        /// <summary>
        /// Direction from the angle base point to the start point; it is set while in First mode
        /// and again by the move buttons.
        /// </summary>
        Vector2d moAngleSearchStartVector = new Vector2d();
        /// <summary>
        /// Direction from the angle base point to the end point; it is set by any pick made after
        /// First mode.
        /// </summary>
        Vector2d moAngleSearchEndVector = new Vector2d();

        /// <summary>
        /// Candidate point indices from the last angle search; Draw and the candidate click in
        /// MouseDown read them while SelectMode is set.
        /// </summary>
        List<int> moPointArray;
        /// <summary>
        /// Index chosen by the latest pick; RegistCalcPoint copies it into miStartIndex or
        /// miEndIndex depending on the mode.
        /// </summary>
        int miActivePoint;

        /// <summary>
        /// Indices into the selected form's point list that bound the chosen range.
        /// </summary>
        int miStartIndex;
        int miEndIndex;

        /// <summary>
        /// Progress of the input: First waits for the start point, Last waits for the end point,
        /// End means both are set.
        /// </summary>
        E_InputMode meInputMode;

        public InputAngleFormScope(FrameContAna oFrameContAna) : base(oFrameContAna)
        {
        }

        /// <summary>
        /// Candidate selection takes precedence over repeat mode; the repeat cursor follows the
        /// vertical or horizontal setting.
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get 
            {
                if (SelectMode)
                    return E_CursorType.DownArrow;

                if (Repeat)
                {
                    if (CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
                        return E_CursorType.VerticalRepeat;
                    else
                        return E_CursorType.HorizontalRepeat;
                }
                else
                {
                    return E_CursorType.SideUpDownRight;
                }
            }
        }
        public override bool IsCalculator
        {
            // The angle calculator is offered only outside repeat mode.
            get { if (Repeat) return false; else return true; }
        }
        public override bool IsCursorVerticalHorizontal
        {
            get { if (Repeat) return true; else return false; }
        }

        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        public override bool IsMove
        {
            // The move buttons apply only once a start point exists and the end point is still
            // awaited.
            get { if(meInputMode == E_InputMode.Last) return true; else return false; }
        }

        public override bool IsRepeat(CalcPointInputTypeResult oLastInputTypeResult)
        {
            // Repeat is offered only after a result of this same type, and only before a new start
            // point has been picked.
            if (false == (oLastInputTypeResult is InputAngleFormScopeResult))
                return false;

            if(meInputMode == E_InputMode.First)
                return true;

            return false;
        }
        public override bool IsUndo
        {
            // Undo is available while choosing among candidates or after the start point is fixed.
            get { if (SelectMode) return true; if (meInputMode == E_InputMode.Last) return true; else return false; }
        }

        /// <summary>
        /// While selecting, candidates are drawn in CandidacyColor, with the fixed start point
        /// shown in SelectNoneColor if one exists; otherwise only the start point is drawn, in
        /// SelectColor.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            if (SelectMode)
            {
                if(meInputMode == E_InputMode.Last)
                    obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex), SelectMark, SelectNoneColor);

                foreach (int iPoint in moPointArray)
                {
                    obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(iPoint), SelectMark, CandidacyColor);
                }
            }
            else
            {
                obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex), SelectMark, SelectColor);
            }
        }

        public override bool IsDraw
        {
            // Drawing happens only when there is something to show: a fixed start point or a
            // candidate list.
            get { if (meInputMode == E_InputMode.Last || SelectMode) return true; else return false; }
        }
        public override string ExplanationResKey
        {
            // Candidate selection is checked first, then repeat, then the First or Last step.
            get 
            {
                if (SelectMode)
                    return "Res_InputForm_FoundMultiPoint_Explanation";

                if (Repeat)
                    return "Res_InputFormScope_InputRepeat_Explanation";

                if (meInputMode == E_InputMode.First)
                    return "Res_InputFormScope_InputStart_Explanation";

                return "Res_InputFormScope_InputEnd_Explanation";
            }
        }

        public override CalcPointInputTypeResult CreateResult()
        {
            // Both form points are taken from the currently selected form number using the stored
            // indices.
            return new InputAngleFormScopeResult(
                FrameContAna, 
                FrameContAna.ContAnaManager.FormDataManager.FormPoint(FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miStartIndex),
                FrameContAna.ContAnaManager.FormDataManager.FormPoint(FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miEndIndex),
                miStartIndex,
                miEndIndex,
                moAngleSearchStartVector,
                moAngleSearchEndVector,
                meCursorType);
        }

        public override void Calculator()
        {
            // The typed angle is limited to the range -360 to +360 degrees and starts at 0.
            CheckDoubleAngleMinus360ToPlus360 oAngle = new CheckDoubleAngleMinus360ToPlus360(0.0);

            CheckDoubleCalculator oCalc = new CheckDoubleCalculator();
            oCalc.InitData(oAngle, "Res_CalcPointInput");
            DialogResult oRes = oCalc.DisplayCalculator();
            if (oRes != DialogResult.OK)
                return;

            Angle2d oAngle2d = new Angle2d(oAngle.Data);
            Vector2d oVector = oAngle2d.DirectionCosine();
            // The search point is the angle base point offset by the direction cosine; its Z
            // component fills the second coordinate of the 2D point.
            Point2d oPoint = new Point2d(ContAnaManager.AngleBasePointManager.AngleBasePoint.X + oVector.X, ContAnaManager.AngleBasePointManager.AngleBasePoint.Z + oVector.Z);
            moPointArray = ContAnaManager.SearchAngleCursorFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oPoint);

            // When no point lies along the typed angle, only a message is shown and the input
            // state stays unchanged.
            if (moPointArray.Count == 0)
            {
                Tims.SysCond.MultiLanguage.Component.TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                return;
            }

            // This must run before RegistCalcPoint, because it picks the start or end vector from
            // the mode that is current before it advances.
            SetAngleTargetPoint(oPoint);
            meCursorType = MousePointerType;

            // Several hits: the user must choose by click, so the index is set later in MouseDown.
            if (moPointArray.Count > 1)
            {
                Tims.SysCond.MultiLanguage.Component.TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                SelectMode = true;
                ContAnaMenuTool.SetCandidateSelectMode = true;
            }
            else
            {
                miActivePoint = moPointArray[0];
            }

            // In SelectMode this call only refreshes the display; the mode advances after the
            // candidate click in MouseDown.
            this.RegistCalcPoint();
        }

        #region 移動ボタン
        public override bool MoveBefore()
        {
            bool bRet = false;
            // Stops at index 0. For example, with miStartIndex 0 nothing changes and false is
            // returned, but the display is still refreshed.
            if (miStartIndex > 0)
            {
                miStartIndex--;
                miActivePoint = miStartIndex;
                bRet = true;

                // The start vector is recomputed so the result matches the shifted start point.
                moAngleSearchStartVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex)));
            }

            this.OnCalcPointDraw();
            this.OnChangeComment();
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            return bRet;
        }

        public override bool MoveBack()
        {
            bool bRet = false;
            // Upper bound of the move; the start index never passes SelectFormLastIndexNumber.
            if (miStartIndex < SelectFormLastIndexNumber)
            {
                miStartIndex++;
                miActivePoint = miStartIndex;
                bRet = true;

                moAngleSearchStartVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex)));
            }

            this.OnCalcPointDraw();
            this.OnChangeComment();
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            return bRet;
        }
        #endregion

        public override void Undo()
        {
            // Undo first leaves candidate selection; only a second undo drops the fixed start
            // point and returns to First.
            if (SelectMode)
            {
                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
            }
            else
            {
                meInputMode = E_InputMode.First;
                ContAnaMenuTool.SetFormScopeLastMode = false;
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base class handles the click first; if that modified the last result, this pick
            // is skipped.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified)
                return;

            if (SelectMode)
            {
                // Resolves the click to one of the candidates. Clearing SelectMode lets the
                // RegistCalcPoint call below advance the mode.
                miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, moPointArray);

                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
            }
            else if (Repeat)
            {
                // カーソルがヒットした形状番号を探します。
                miActivePoint = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, oCursorInputBand);
                // A value of -1 means the click hit no form point.
                if (miActivePoint == -1)
                    return;

                // リピートインデックスリストを求める
                List<int> oRepeatList = ContAnaManager.SearchRepeatPoint(miActivePoint);
                if (oRepeatList == null)
                    return;

                // リピートが存在しなければ何もしません。
                if (oRepeatList.Count < 2)
                    return;

                // Repeat jumps straight to End using the first two entries. For example, a repeat
                // list of [3, 7] gives start 3 and end 7, and RegistCalcPoint then adds the point.
                meInputMode = E_InputMode.End;
                miStartIndex = oRepeatList[0];
                miEndIndex = oRepeatList[1];

                meCursorType = MousePointerType;
            }
            else
            {
                // Same flow as Calculator but driven by the click position; zero hits end silently
                // without a message.
                moPointArray = ContAnaManager.SearchAngleCursorFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint);
                if (moPointArray.Count == 0)
                    return;

                SetAngleTargetPoint(oClickPoint);
                meCursorType = MousePointerType;

                if (moPointArray.Count > 1)
                {
                    Tims.SysCond.MultiLanguage.Component.TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    SelectMode = true;
                    ContAnaMenuTool.SetCandidateSelectMode = true;
                }
                else
                {
                    miActivePoint = moPointArray[0];
                }
            }

            this.RegistCalcPoint();
        }

        protected override bool IsLastResultModificationOk
        {
            // Modifying the last result is allowed only before a new start point is picked and
            // outside candidate selection.
            get { if (SelectMode) return false; if (meInputMode == E_InputMode.First) return true; return false; }
        }

        internal override Point2d GetSelectPoint
        {
            get
            {
                // The point for the latest pick, taken from the selected form.
                return (Point2d)ContAnaManager.FormDataManager.SelectFormPoint(miActivePoint);
            }
        }

        #region 入力処理
        void RegistCalcPoint()
        {
            if (SelectMode)
            {
                // メニュー更新
                this.OnMenuUpdate();

                this.OnCalcPointDraw();
                this.OnChangeComment();
                return;
            }

            // 入力モードを進めます。
            // 追加
            switch (meInputMode)
            {
                case E_InputMode.First:
                    // The first pick fixes the start index and switches the menu to last-point
                    // mode; nothing is added yet.
                    meInputMode = E_InputMode.Last;
                    ContAnaMenuTool.SetFormScopeLastMode = true;

                    miStartIndex = miActivePoint;

                    // メニュー更新
                    this.OnMenuUpdate();

                    this.OnCalcPointDraw();
                    this.OnChangeComment();
                    break;
                case E_InputMode.Last:
                    // The second pick fixes the end index and hands the finished range to
                    // OnCalcPointAdd.
                    meInputMode = E_InputMode.End;
                    miEndIndex = miActivePoint;
                    this.OnCalcPointAdd();
                    break;
                // Reached from the repeat path, where both indices were already set in MouseDown.
                case E_InputMode.End:
                    this.OnCalcPointAdd();
                    break;
            }

        }
        #endregion

        /// <summary>
        /// 角度検索のターゲット点を設定する。
        /// </summary>
        void SetAngleTargetPoint(IRPoint2d oPoint)
        {
            // The current mode decides which vector is updated, so the first pick sets the start
            // direction and later picks set the end direction.
            if (meInputMode == E_InputMode.First)
                moAngleSearchStartVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(oPoint));
            else
                moAngleSearchEndVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(oPoint));
        }
    }
}
