/*
 * Lets the user take one point of the selected form with an angle cursor, either by clicking in
 * the view or by typing an angle into a calculator dialog. Both paths search the selected form's
 * point list along a direction from the angle base point and store that direction in
 * moAngleSearchVector. A single hit goes straight to OnCalcPointAdd. Several hits switch on
 * SelectMode, which draws the candidates and lets the next click choose among them. While
 * SelectMode is on, the cursor, explanation text, drawing, undo and last-result editing all
 * change, and Undo leaves that mode.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System.Security.Permissions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint
{
    public class InputAngleFormPoint : CalcPointInputType
    {
        /// <summary>
        /// Indexes into the selected form's point list from the last search; in SelectMode these
        /// are the candidates that Draw marks and that the next click chooses from.
        /// </summary>
        List<int> moPointArray;
        /// <summary>
        /// Index of the chosen point in the selected form's point list; CreateResult pairs it with
        /// SelectFormNumber to fetch the point.
        /// </summary>
        int miActivePoint;
        /// <summary>
        /// Direction from the angle base point to the click or calculator search point; the result
        /// later uses it to search for the same point again.
        /// </summary>
        Vector2d moAngleSearchVector = new Vector2d();

        public InputAngleFormPoint(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        public override E_CursorType MousePointerType
        {
            get
            {
                if (SelectMode)
                {
                    return E_CursorType.Cursor;
                }
                return E_CursorType.AngleSelect;
            }
        }

        public override bool IsCalculator
        {
            get { return true; }
        }

        public override bool IsCursorVerticalHorizontal
        {
            get { return false; }
        }

        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        public override bool IsMove
        {
            get { return false; }
        }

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
        /// Marks each candidate with SelectMark in CandidacyColor; IsDraw reports true only in
        /// SelectMode.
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

        public override string ExplanationResKey
        {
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
        /// Builds the result from the point at miActivePoint in the currently selected form plus
        /// the stored search vector, so it relies on a finished single-hit search or candidate
        /// choice.
        /// </summary>
        public override CalcPointInputTypeResult CreateResult()
        {
            return new InputAngleFormPointResult(FrameContAna, FrameContAna.ContAnaManager.FormDataManager.FormPoint(FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, miActivePoint), miActivePoint, moAngleSearchVector);
        }

        public override void Calculator()
        {
            // Starts at 0.0; the dialog edits objChar.Data, which is read back only when the
            // dialog returns OK.
            CheckDoubleAngleMinus360ToPlus360 objChar = new CheckDoubleAngleMinus360ToPlus360(0.0);
            CheckDoubleCalculator frm = new CheckDoubleCalculator();
            frm.InitData(objChar, "Res_CalcPointInput");
            DialogResult res = frm.DisplayCalculator();
            if (res != DialogResult.OK)
            {
                return;
            }
            // The typed angle becomes a direction cosine, which is added to the base point using
            // only X and Z. For example, base point (10, 5) with direction cosine (0, 1) gives
            // search point (10, 6).
            Angle2d theta = new Angle2d(objChar.Data);
            Vector2d DirectionCosine = theta.DirectionCosine();
            Point2d SearchPoint = new Point2d(
                ContAnaManager.AngleBasePointManager.AngleBasePoint.X + DirectionCosine.X,
                ContAnaManager.AngleBasePointManager.AngleBasePoint.Z + DirectionCosine.Z);
            moPointArray = ContAnaManager.SearchAngleCursorFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), SearchPoint);
            if (moPointArray.Count == 0)
            {
                // メッセージボックス　要素が見つかりませんでした
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                return;
            }
            // Set before the count check, so the single-hit path and the candidate path keep the
            // same direction.
            moAngleSearchVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(SearchPoint));
            if (moPointArray.Count > 1)
            {
                // メッセージボックス　見つけた点が複数あります。点を選択してください
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                // As in the click path, this branch sets the menu tool's candidate-select flag
                // together with SelectMode.
                SelectMode = true;
                ContAnaMenuTool.SetCandidateSelectMode = true;
            }
            else
            {
                miActivePoint = moPointArray[0];
            }
            // In SelectMode the menu, drawing and comment are refreshed to wait for a candidate
            // click; otherwise the single point is added at once.
            if (SelectMode)
            {
                OnMenuUpdate();
                OnCalcPointDraw();
                OnChangeComment();
            }
            else
            {
                OnCalcPointAdd();
            }
        }

        protected override bool IsLastResultModificationOk
        {
            get
            {
                if (SelectMode)
                {
                    return false;
                }
                return base.IsLastResultModificationOk;
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base handler runs first; if it modified the last result, this click is used up
            // and no search is done.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);
            if (IsLastResultModified)
            {
                return;
            }
            // A second click while candidates are shown picks only among moPointArray and then
            // clears both mode flags; moAngleSearchVector keeps the direction from the first
            // search.
            if (SelectMode)
            {
                // 探索した点の中から、点を探し
                miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, moPointArray);
                SelectMode = false;
                ContAnaMenuTool.SetCandidateSelectMode = false;
            }
            else
            {
                // 全材料点の中から、点を探し
                moPointArray = ContAnaManager.SearchAngleCursorFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint);
                if (moPointArray.Count == 0)
                {
                    return;
                }
                moAngleSearchVector.Set(ContAnaManager.AngleBasePointManager.BaseAnglePointVector(oClickPoint));

                if (moPointArray.Count > 1)
                {
                    // メッセージボックス　見つけた点が複数あります。点を選択してください
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    SelectMode = true;
                    ContAnaMenuTool.SetCandidateSelectMode = true;
                }
                else
                {
                    miActivePoint = moPointArray[0];
                }
            }
            if (SelectMode)
            {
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
        /// Clears the candidate state on both the input and the menu tool, so the next click
        /// searches all points again.
        /// </summary>
        public override void Undo()
        {
            SelectMode = false;
            ContAnaMenuTool.SetCandidateSelectMode = false;
        }
    }
}
