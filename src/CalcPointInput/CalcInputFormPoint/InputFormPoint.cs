/*
 * Interactive input type that picks one point of the selected form, either from a mouse click or
 * from a value typed into a calculator dialog. In Standard cursor mode the nearest point within
 * the cursor band is searched; in Limitless mode a vertical or horizontal search can return
 * several candidates. With several candidates, SelectMode is set and the next click or calculator
 * value chooses one of the indices in moPointArray. Once one index is held in miActivePoint,
 * OnCalcPointAdd is raised, and CreateResult builds an InputFormPointResult from that form point.
 * While SelectMode is on, drawing shows the candidates, undo is allowed and other menu actions are
 * held back; Undo leaves SelectMode.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// The class InputFormPoint
    /// </summary>
    public class InputFormPoint : CalcPointInputType
    {
        /// <summary>
        /// The selected point
        /// </summary>
        List<int> moPointArray;
        /// <summary>
        /// Index of the chosen point in the selected form. It is set by SearchFormPoint or
        /// SelectFormPoint, or taken from the only candidate.
        /// </summary>
        int miActivePoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputFormPoint"/> class.
        /// </summary>
        /// <param name="oFrameContAna">The frame continuum ana.</param>
        public InputFormPoint(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        /// <summary>
        /// Defines the type of Mouse Pointer the derived class has
        /// </summary>
        /// <value>The type of the mouse pointer.</value>
        public override E_CursorType MousePointerType
        {
            // The cursor is chosen by direction and search mode: Vertical/Standard gives CursorVSS
            // and Horizontal/Standard gives CursorHSS. In Limitless mode it is CursorVLIM or
            // CursorHLIM, except that SelectMode gives CursorLIMNORMAL in either direction.
            get
            {
                // 移動アイコン
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    // 標準域アイコン
                    if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
                    {
                        return E_CursorType.CursorVSS;
                    }
                    else
                    {
                        if (SelectMode)
                        {
                            return E_CursorType.CursorLIMNORMAL;
                        }
                        return E_CursorType.CursorVLIM;
                    }
                }
                else
                {
                    // 標準域アイコン
                    if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
                    {
                        return E_CursorType.CursorHSS;
                    }
                    else
                    {
                        if (SelectMode)
                        {
                            return E_CursorType.CursorLIMNORMAL;
                        }
                        return E_CursorType.CursorHLIM;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether Determine if the feature is a calculator.
        /// </summary>
        /// <value><c>true</c> if this instance is calculator; otherwise, <c>false</c>.</value>
        public override bool IsCalculator
        {
            // The calculator is offered only in Limitless mode, because Standard mode needs a
            // click position inside the cursor band.
            get
            {
                if (E_CursorStandardLimitless.Limitles == CursorStandardLimitless)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether if and only if the feature has horizontal movement, this value returns true. Falseがデフォルトです。
        /// </summary>
        /// <value><c>true</c> if this instance is cursor vertical horizontal; otherwise, <c>false</c>.</value>
        public override bool IsCursorVerticalHorizontal { get { return true; } }

        /// <summary>
        /// Gets a value indicating whether if and only if the feature has standard limitless, this value returns true. Falseがデフォルトです。
        /// </summary>
        /// <value><c>true</c> if this instance is cursor standard limitless; otherwise, <c>false</c>.</value>
        public override bool IsCursorStandardLimitless { get { return true; } }

        /// <summary>
        /// Gets a value indicating whether if and only if the feature has the move the mouse point, this value returns true. Falseがデフォルトです。
        /// </summary>
        /// <value><c>true</c> if this instance is move; otherwise, <c>false</c>.</value>
        public override bool IsMove { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether Is Enable undo button by calc point input status.
        /// </summary>
        /// <value><c>true</c> if this instance is undo; otherwise, <c>false</c>.</value>
        public override bool IsUndo
        {
            get
            {
                if (SelectMode)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Draws every candidate index in CandidacyColor. moPointArray is filled before SelectMode
        /// is set, and IsDraw is true only in SelectMode, so the list is present whenever this
        /// drawing runs.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            foreach (int index in moPointArray)
            {
                obj.DrawCalcPoint(
                    eLayer,
                    ContAnaManager.FormDataManager.SelectFormPoint(index),
                    SelectMark,
                    CandidacyColor);
            }
        }
        public override bool IsDraw
        {
            get
            {
                if (SelectMode)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the resource key for the Annex 1 explanation text
        /// </summary>
        /// <value>The Annex 1 explanation.</value>
        public override string ExplanationResKey
        {
            // Shows the candidate-choice explanation while a choice is pending, and the
            // point-input explanation otherwise.
            get
            {
                if (SelectMode)
                {
                    return "Res_InputForm_FoundMultiPoint_Explanation";
                }
                return "Res_InputForm_InputPoint_Explanation";
            }
        }

        /// <summary>
        /// Creates the result.
        /// </summary>
        /// <returns>CalcPointInputTypeResult.</returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // Builds the result from the selected form's point at miActivePoint, keeping the
            // cursor direction and the index.
            return new InputFormPointResult(
                        FrameContAna,
                        CursorVerticalHorizontal,
                        FrameContAna.ContAnaManager.FormDataManager.FormPoint(
                        FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber,
                        miActivePoint),
                        miActivePoint
                        );
        }

        /// <summary>
        /// Used when opening the calculator.
        /// </summary>
        public override void Calculator()
        {
            double value;

            // In RectCoord mode the typed value is an offset from the cursor origin. For example,
            // 5.0 typed with the origin's X at 12.0 gives 17.0.
            if (E_ContAnaCoordinateMode.RectCoord == FrameContAna.DisplayMode)
            {
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    CheckDoubleXMinusLimitToPlusLimit oCoordXCheckValue = new CheckDoubleXMinusLimitToPlusLimit(0.0);
                    CheckDoubleCalculator moCheckValueDialog = new CheckDoubleCalculator();
                    moCheckValueDialog.InitData(oCoordXCheckValue, "Res_CalcPointInput");
                    if (DialogResult.OK == moCheckValueDialog.DisplayCalculator())
                    {
                        value = oCoordXCheckValue.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.X;
                    }
                    else
                    {
                        // Cancelling the dialog leaves all state unchanged.
                        return;
                    }
                }
                else
                {
                    CheckDoubleZMinusLimitToPlusLimit oCoordZCheckValue = new CheckDoubleZMinusLimitToPlusLimit(0.0);
                    CheckDoubleCalculator oCheckValueDialog = new CheckDoubleCalculator();
                    oCheckValueDialog.InitData(oCoordZCheckValue, "Res_CalcPointInput");
                    if (DialogResult.OK == oCheckValueDialog.DisplayCalculator())
                    {
                        value = oCoordZCheckValue.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.Z;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                // In polar mode the value is used as typed: an angle for a vertical cursor, and a
                // dimension from 0 up to the limit for a horizontal one.
                if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
                {
                    CheckDoubleAngleMinusLimitToPlusLimit oAngleCheckValue = new CheckDoubleAngleMinusLimitToPlusLimit(0.0);
                    CheckDoubleCalculator moCheckValueDialog = new CheckDoubleCalculator();
                    moCheckValueDialog.InitData(oAngleCheckValue, "Res_CalcPointInput");
                    if (DialogResult.OK == moCheckValueDialog.DisplayCalculator())
                    {
                        value = oAngleCheckValue.Data;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    CheckDoubleDimension0ToPlusLimit oDimensionCheckValue = new CheckDoubleDimension0ToPlusLimit(0.0);
                    CheckDoubleCalculator moCheckValueDialog = new CheckDoubleCalculator();
                    moCheckValueDialog.InitData(oDimensionCheckValue, "Res_CalcPointInput");
                    if (DialogResult.OK == moCheckValueDialog.DisplayCalculator())
                    {
                        value = oDimensionCheckValue.Data;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                // Any display mode other than RectCoord or PolarCoord does nothing.
                return;
            }

            // Builds a probe point from the typed value: a vertical cursor puts it in the first
            // coordinate and a horizontal cursor in the second, with the other coordinate set to
            // 0.0.
            Point2d moClickPoint = null;
            if (E_CursorVerticalHorizontal.Vertical == CursorVerticalHorizontal)
            {
                // 垂直移動
                moClickPoint = new Point2d(value, 0.0);
            }
            else
            {
                // 水平移動
                moClickPoint = new Point2d(0.0, value);
            }

            // With a choice already pending, the value picks among the existing candidates instead
            // of starting a new search, then the pending choice is cleared.
            if (SelectMode == true)
            {
                miActivePoint = ContAnaManager.SelectFormPoint(
                    ContAnaManager.FormDataManager.SelectFormPointList(),
                    moClickPoint,
                    moPointArray);
                SelectMode = false;
            }
            else
            {
                moPointArray = ContAnaManager.SearchFormPointLimitless(
                    ContAnaManager.FormDataManager.SelectFormPointList(), 
                    moClickPoint, CursorVerticalHorizontal);
                // When nothing matches, the user is told and the method returns without changing
                // any state.
                if (moPointArray.Count == 0)
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                    return;
                }
                // Several matches start a candidate choice; a single match is taken directly as
                // the active point.
                if (moPointArray.Count > 1)
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    SelectMode = true;
                }
                else
                {
                    miActivePoint = moPointArray[0];
                }
            }
            // 選択中か
            if (SelectMode == true)
            {
                // 1つ前に戻る以外はメニュー非許可
                OnMenuUpdate();
                OnCalcPointDraw();
                OnChangeComment();
            }
            else
            {
                OnCalcPointAdd();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is last result modification ok].
        /// </summary>
        /// <value><c>true</c> if [is last result modification ok]; otherwise, <c>false</c>.</value>
        protected override bool IsLastResultModificationOk
        {
            // Changing the last result is refused while a candidate choice is pending; otherwise
            // the base rule applies.
            get
            {
                // 選択中か
                if (SelectMode == true)
                {
                    // 1つ前に戻る以外はメニュー非許可
                    return false;
                }
                return base.IsLastResultModificationOk;
            }
        }

        /// <summary>
        /// Mouses the down.
        /// </summary>
        /// <param name="oDisplayController">The display controller.</param>
        /// <param name="oClickPoint">The clicked point.</param>
        /// <param name="oCursorInputBand">The o cursor input band.</param>
        [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController,
            IRPoint2d oClickPoint,
            CursorInputBand oCursorInputBand)
        {
            // The base handling runs first. If the last result is being modified, this click
            // belongs to that operation and point selection is skipped.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);
            // ラストリザルト変更中ならスルー
            if (IsLastResultModified == true)
            {
                return;
            }

            // 選択中か
            if (SelectMode == true)
            {
                // A second click picks among the stored candidates and clears both the local and
                // the menu candidate flags.
                miActivePoint = ContAnaManager.SelectFormPoint(
                    ContAnaManager.FormDataManager.SelectFormPointList(), 
                    oClickPoint, moPointArray);
                ContAnaMenuTool.SetCandidateSelectMode = false;
                // 選択中からの解除
                SelectMode = false;
            }
            else
            {
                // 標準
                if (E_CursorStandardLimitless.Standard == CursorStandardLimitless)
                {
                    // A search result of -1 means no point lies within the cursor band, and the
                    // click is then ignored.
                    miActivePoint = ContAnaManager.SearchFormPoint(
                        ContAnaManager.FormDataManager.SelectFormPointList(), 
                        oClickPoint, oCursorInputBand);
                    if (miActivePoint == -1)
                    {
                        // 何もしない
                        return;
                    }
                }
                else
                {
                    // 無制限検索
                    moPointArray = ContAnaManager.SearchFormPointLimitless(
                        ContAnaManager.FormDataManager.SelectFormPointList(), 
                        oClickPoint, CursorVerticalHorizontal);
                    // An empty limitless search is ignored with no message, unlike the calculator
                    // path, which shows one.
                    if (moPointArray.Count == 0)
                    {
                        // 何もしない
                        return;
                    }
                    // Several candidates turn on both SelectMode and the menu's candidate flag, so
                    // menus stay limited until a choice is made or undone.
                    if (moPointArray.Count > 1)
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
            }
            // 選択中か
            if (SelectMode == true)
            {
                // 1つ前に戻る以外はメニュー非許可
                OnMenuUpdate();
                // While choosing, the candidates are redrawn and the explanation switches to the
                // multi-point text.
                OnCalcPointDraw();
                OnChangeComment(); 
            }
            else
            {
                // One point is settled, so a new calc point is added.
                OnCalcPointAdd();
            }
        }

        /// <summary>
        /// Only the two flags are cleared; moPointArray and miActivePoint keep their last values
        /// until the next search.
        /// </summary>
        public override void Undo()
        {
                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
        }
    }
}
