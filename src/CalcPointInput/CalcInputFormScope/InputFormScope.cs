/*
 * Lets the user pick a start point and an end point on the selected form, either by clicking or by
 * typing a coordinate into a calculator dialog, and turns the pair into an InputFormScopeResult.
 * meInputMode drives a three-step sequence: First waits for the start point, Last waits for the
 * end point, and End means both are stored and the calculation point is added. MouseDown and
 * Calculator both resolve input into miActivePoint and then call RegistCalcPoint, which advances
 * the step. When a line search finds several candidate points, SelectMode is set and the next
 * input chooses among moPointArray before the sequence continues. Undo backs out of a pending
 * candidate choice or returns to First, and MoveBefore and MoveBack shift the stored start index
 * by one point.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    public class InputFormScope : CalcPointInputType
    {
        /// <summary>すぐ近くに存在する補間点インデックス配列</summary>
        private List<int> moPointArray;
        /// <summary>選択された点のリストの中の選択中点インデックス</summary>
        private int miActivePoint;
        /// <summary>始点のインデックス</summary>
        private int miStartIndex;
        /// <summary>終点のインデックス</summary>
        private int miEndIndex;
        /// <summary>始点探査方向</summary>
        private E_CursorVerticalHorizontal meStartVerticalHorizontal;
        /// <summary>終点探査方向</summary>
        private E_CursorVerticalHorizontal meEndVerticalHorizontal;
        /// <summary>入力モード</summary>
        private E_InputMode meInputMode;

        public InputFormScope(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FrameContAna oFrameContAna) : base(oFrameContAna) { }

        /// <summary>
        /// With the standard cursor a directional arrow is shown, down for vertical and across for
        /// horizontal. With the limitless cursor a plain arrow is shown while candidates are being
        /// chosen, and otherwise a vertical or horizontal line cursor.
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get
            {
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
                    {
                        return E_CursorType.DownArr;
                    }
                    else
                    {
                        if (SelectMode)
                        {
                            return E_CursorType.Arrow;
                        }
                        else
                        {
                            return E_CursorType.Vertical;
                        }
                    }
                }
                else
                {
                    if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
                    {
                        return E_CursorType.AcrossArr;
                    }
                    else
                    {
                        if (SelectMode)
                        {
                            return E_CursorType.Arrow;
                        }
                        else
                        {
                            return E_CursorType.Horizontal;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Calculator input is offered only for the limitless cursor, which matches Calculator
        /// searching along a whole line rather than near a click.
        /// </summary>
        public override bool IsCalculator
        {
            get
            {
                if (E_CursorStandardLimitless.Limitles == CursorStandardLimitless)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Switching between vertical and horizontal, and between standard and limitless, is always
        /// enabled for this input type.
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            get
            {
                return true;
            }
        }

        public override bool IsCursorStandardLimitless
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Moving the start point is allowed only once the start has been registered and the end is
        /// still pending.
        /// </summary>
        public override bool IsMove
        {
            get
            {
                if (E_InputMode.Last == meInputMode)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override bool IsRepeat(CalcPointInputTypeResult oLastInputTypeResult)
        {
            // A repeat needs the previous result to be either a form-scope or an element-scope
            // result.
            if ( (!(oLastInputTypeResult is InputFormScopeResult)) &&
                 (!(oLastInputTypeResult is CalcInputElementScope.InputElementScopeResult)))
            {
                return false;
            }

            // A repeat also applies only at the start of a new pair and only with the standard
            // cursor. MouseDown then takes both indices from SearchRepeatPoint.
            if ((E_InputMode.First == meInputMode) && (E_CursorStandardLimitless.Standard == CursorStandardLimitless))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Undo has something to revert while a candidate choice is pending or after the start
        /// point is taken. In First with no pending choice it returns false.
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                if (SelectMode)
                {
                    return true;
                }
                if (E_InputMode.Last == meInputMode)
                {
                    return true;
                }
                return false;
            }
        }

        public override void Draw(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IResultDrawControl obj,
            Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.E_TargetLayer eLayer)
        {
            // During candidate selection, the start point already taken (in Last) is drawn in
            // SelectNoneColor and every candidate in CandidacyColor. Otherwise only the start
            // point is drawn, in SelectColor.
            if (SelectMode)
            {
                if (E_InputMode.Last == meInputMode)
                {
                    obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex), SelectMark, SelectNoneColor);
                }

                foreach (int index in moPointArray)
                {
                    obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(index), SelectMark, CandidacyColor);
                }
            }
            else
            {
                obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(miStartIndex),
                        SelectMark, SelectColor);
            }

        }

        public override bool IsDraw
        {
            get
            {
                // Drawing is needed while candidates are shown or while a start point is waiting
                // for its end.
                if ((E_InputMode.Last == meInputMode) || (SelectMode))
                {
                    return true;
                }
                return false;
            }
        }

        public override string ExplanationResKey
        {
            get
            {
                // Precedence for the status text is: candidate selection first, then repeat, then
                // the start or end prompt by step. Last and End both give the end prompt.
                if (SelectMode)
                {
                    return "Res_InputForm_FoundMultiPoint_Explanation";
                }
                else if (Repeat)
                {
                    return "Res_InputFormScope_InputRepeat_Explanation";
                }
                else
                {
                    if (E_InputMode.First == meInputMode)
                    {
                        return "Res_InputFormScope_InputStart_Explanation";
                    }
                    else
                    {
                        return "Res_InputFormScope_InputEnd_Explanation";
                    }
                }
            }
        }

        /// <summary>
        /// Both points are read by index from the currently selected form, so miStartIndex and
        /// miEndIndex must be valid indices in that form.
        /// </summary>
        public override CalcPointInputTypeResult CreateResult()
        {
            // フォーム上に始点と終点をセットする
            return new InputFormScopeResult(this.FrameContAna,
                    meStartVerticalHorizontal, meEndVerticalHorizontal,
                    FrameContAna.ContAnaManager.FormDataManager.FormPoint(
                                FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber,miStartIndex),
                    FrameContAna.ContAnaManager.FormDataManager.FormPoint(
                                FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miEndIndex),
                    miStartIndex, miEndIndex );
        }

        /// <summary>
        /// Reads one coordinate from a calculator dialog, resolves it to form points along the
        /// cursor line, and then registers it the way a click does. Cancelling the dialog, or any
        /// display mode other than rectangular or polar, leaves all state unchanged.
        /// </summary>
        public override void Calculator()
        {
            double dValue;

            if (E_ContAnaCoordinateMode.RectCoord == FrameContAna.DisplayMode)
            {
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    // 入力許容誤差は0
                    CheckDoubleXMinusLimitToPlusLimit oCheckValue = new CheckDoubleXMinusLimitToPlusLimit(0);
                    
                    // 計算機モードに切り替え

                    CheckDoubleCalculator oCalculator = new CheckDoubleCalculator();
                    oCalculator.InitData(oCheckValue, "Res_CalcPointInput");
                    System.Windows.Forms.DialogResult oDialogResult = oCalculator.DisplayCalculator();
                    if (oDialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    // In rectangular mode the entered value is relative to the cursor origin. For
                    // example, with origin X = 10 and an entry of 5, dValue is 15 and the search
                    // point becomes (15, 0).
                    dValue = oCheckValue.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.X;
                }
                else
                {
                    // 入力許容誤差は0
                    CheckDoubleZMinusLimitToPlusLimit oCheckValue = new CheckDoubleZMinusLimitToPlusLimit(0);
                    
                    // 計算機モードに切り替え

                    CheckDoubleCalculator oCalculator = new CheckDoubleCalculator();
                    oCalculator.InitData(oCheckValue, "Res_CalcPointInput");
                    System.Windows.Forms.DialogResult oDialogResult = oCalculator.DisplayCalculator();
                    if (oDialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    // With a horizontal cursor the value is an offset along Z from the origin, and
                    // it becomes the second component of the search point.
                    dValue = oCheckValue.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.Z;
                }
            }
            else if (E_ContAnaCoordinateMode.PolarCoord == FrameContAna.DisplayMode)
            {
                // In polar mode the angle or dimension is used exactly as entered, with no origin
                // offset.
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    // 入力許容誤差は0
                    CheckDoubleAngleMinusLimitToPlusLimit oCheckValue = new CheckDoubleAngleMinusLimitToPlusLimit(0);
                    
                    // 計算機モードに切り替え

                    CheckDoubleCalculator oCalculator = new CheckDoubleCalculator();
                    oCalculator.InitData(oCheckValue, "Res_CalcPointInput");
                    System.Windows.Forms.DialogResult oDialogResult = oCalculator.DisplayCalculator();
                    if (oDialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    dValue = oCheckValue.Data;
                }
                else
                {
                    // 入力許容誤差は0
                    CheckDoubleDimension0ToPlusLimit oCheckValue = new CheckDoubleDimension0ToPlusLimit(0);

                    // 計算機モードに切り替え

                    CheckDoubleCalculator oCalculator = new CheckDoubleCalculator();
                    oCalculator.InitData(oCheckValue, "Res_CalcPointInput");
                    System.Windows.Forms.DialogResult oDialogResult = oCalculator.DisplayCalculator();
                    if (oDialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    dValue = oCheckValue.Data;
                }
            }
            else
            {
                return;
            }

            Point2d oPoint = null;

            // Only the component along the cursor direction carries the entered value; the other
            // component is 0.
            if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
            {
                oPoint = new Point2d(dValue, 0.0);
            }
            else
            {
                oPoint = new Point2d(0.0, dValue);
            }


            // When IsLastResultModified is true the entered value is discarded and no point is
            // registered.
            if ( IsLastResultModified )
            {
                return;
            }

            if( SelectMode )
            {
                // A pending candidate list is narrowed to one index using the entered point, and
                // the selection then ends.
                miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(),
                                                                oPoint, moPointArray);
                SelectMode = false;
            }
            else
            {
                moPointArray = ContAnaManager.SearchFormPointLimitless(ContAnaManager.FormDataManager.SelectFormPointList(),
                                            oPoint, CursorVerticalHorizontal);

            // 選択された点が存在しない場合
                if( moPointArray.Count == 0 )
                {
                    // No form point on the line: the user is informed and the current step stays
                    // as it was.
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                    return;
                }
    
            // 選択された点が複数存在する場合
                if( moPointArray.Count > 1 )
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    // Several points match, so the user must choose one. RegistCalcPoint then only
                    // refreshes the display.
                    SelectMode = true;
                }
                else
                {
                    miActivePoint = moPointArray[0];
                }
            }

            // 選択された点を登録
            RegistCalcPoint();
        }

        /// <summary>
        /// Steps the start index one place toward 0. At index 0 nothing moves and false is
        /// returned, but the drawing, comment and menu state are refreshed either way.
        /// </summary>
        public override bool MoveBefore()
        {
            bool bRet = false;

            if (0 < miStartIndex)
            {
                miStartIndex--;
                miActivePoint = miStartIndex;
                bRet = true;
            }
            OnCalcPointDraw();
            OnChangeComment();
            ContAnaMenuTool.OnInputCalcPointStateEvent();
            return bRet;
        }

        /// <summary>
        /// Steps the start index forward, up to SelectFormLastIndexNumber. For example, with a last
        /// index of 9 and a start of 9, it returns false and the index stays at 9.
        /// </summary>
        public override bool MoveBack()
        {
            bool bRet = false;

            if (miStartIndex < SelectFormLastIndexNumber)
            {
                miStartIndex++;
                miActivePoint = miStartIndex;
                bRet = true;
            }
            OnCalcPointDraw();
            OnChangeComment();
            ContAnaMenuTool.OnInputCalcPointStateEvent();
            return bRet;
        }

        public override void Undo()
        {
            // The first undo cancels a pending candidate choice and keeps the current step.
            if (SelectMode)
            {
                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
                return;
            }

            // A further undo drops the start point by returning to First, and clears the menu's
            // last-mode flag that RegistCalcPoint set.
            meInputMode = E_InputMode.First;
            ContAnaMenuTool.SetFormScopeLastMode = false;

        }

        /// <summary>
        /// マウスダウン時
        /// </summary>
        /// <param name="oDisplayController">表示コントローラー</param>
        /// <param name="oClickPoint">クリックポイント</param>
        /// <param name="oCursorInputBand">カーソル入力範囲</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.IDisplayController oDisplayController,
                                       IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base handling runs first. When IsLastResultModified is true afterwards, this
            // click picks no point.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified)
            {
                return;
            }

            if (SelectMode)
            {
                // A pending candidate list is narrowed to the one nearest the click, and the
                // menu's candidate flag is cleared.
                miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(),
                                                                oClickPoint, moPointArray);
                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
            }
            else if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
            {
                // A result of -1 means there is no form point within the input band around the
                // click, so nothing is registered.
                miActivePoint = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, oCursorInputBand);
                if (-1 == miActivePoint)
                {
                    return;
                }

                // Repeat copies a previous scope. SearchRepeatPoint must give at least two
                // indices, and the first two become start and end. Setting End makes
                // RegistCalcPoint add the calculation point at once.
                if (Repeat)
                {
                    List<int> oRepeatPoints = ContAnaManager.SearchRepeatPoint(miActivePoint);
                    if ( null == oRepeatPoints )
                    {
                        return;
                    }
                
                    if ( oRepeatPoints.Count < 2 )
                    {
                        return;
                    }
                    meInputMode = E_InputMode.End;

                    // Directions are taken from the repeated result rather than from the current
                    // cursor.
                    meStartVerticalHorizontal = ((IFormScopeVerticalHorizontal)ContAnaManager.RepeatTargetResult).StartVerticalHorizontal;
                    miStartIndex = oRepeatPoints[0];
                    meEndVerticalHorizontal = ((IFormScopeVerticalHorizontal)ContAnaManager.RepeatTargetResult).EndVerticalHorizontal;
                    miEndIndex = oRepeatPoints[1];
                }
            }
            else
            {
                // The limitless cursor searches the whole line through the click in the cursor
                // direction.
                moPointArray = ContAnaManager.SearchFormPointLimitless(ContAnaManager.FormDataManager.SelectFormPointList(), 
                                            oClickPoint, CursorVerticalHorizontal);
                // 選択された点が存在しなければ終了
                if ( moPointArray.Count == 0 )
                {
                    // Unlike the calculator path, an empty search here shows no message.
                    return;
                }

                // 選択された点が複数存在する場合
                if( moPointArray.Count > 1 )
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    SelectMode = true;
                    ContAnaMenuTool.SetCandidateSelectMode = true;
                }
                else
                {
                    miActivePoint = moPointArray[0];
                }
            }            
            // Reached by every branch that resolved a point. On the repeat path the End step goes
            // straight to OnCalcPointAdd.
            RegistCalcPoint();
        }

        /// <summary>
        /// 最終結果の修正ができるかどうか
        /// </summary>
        protected override bool IsLastResultModificationOk
        {
            // Modifying the last result is allowed only between pairs: no candidate choice pending
            // and no start point taken yet.
            get
            {
                if ( SelectMode )
                {
                    return false;
                }

                if ( E_InputMode.First == meInputMode )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 最終結果の修正が確定された場合に使用する選択点
        /// </summary>
        internal override Point2d GetSelectPoint
        {
            get
            {
                // Looks up the form point at miActivePoint in the currently selected form.
                return (Point2d)ContAnaManager.FormDataManager.SelectFormPoint(miActivePoint);
            }
        }

        // フォーム上の決定した始点か終点を登録する
        private void RegistCalcPoint()
        {
            // While a candidate choice is pending, only the menu, drawing and comment are
            // refreshed, because miActivePoint is not final yet.
            if (SelectMode)
            {
                OnMenuUpdate();
                OnCalcPointDraw();
                OnChangeComment();
                return;
            }

            switch (meInputMode)
            {
                // Start taken: it is stored with the current cursor direction, and the method
                // returns without adding a calculation point so the next input supplies the end.
                case E_InputMode.First:
                    
                    meInputMode = E_InputMode.Last;
                    ContAnaMenuTool.SetFormScopeLastMode = true;

                    miStartIndex        = miActivePoint;
                    meStartVerticalHorizontal = CursorVerticalHorizontal;
                    
                    OnMenuUpdate();
                    OnCalcPointDraw();
                    OnChangeComment();
                    return;

                // End taken: the index and direction are stored, then control reaches
                // OnCalcPointAdd.
                case E_InputMode.Last:
                    meInputMode = E_InputMode.End;

                    miEndIndex          = miActivePoint;
                    meEndVerticalHorizontal = CursorVerticalHorizontal;
                    
                    break;

                // End is set directly by a repeat click, with both indices already stored.
                case E_InputMode.End:
                    break;

                // Any other step registers nothing.
                default:
                    return;
 
            }
            OnCalcPointAdd();   // 演算登録
        }


    }

}
