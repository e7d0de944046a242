/*
 * Element-recall input: the user picks an already calculated element to reuse as a calculation
 * point. MouseMove hit-tests the cursor, keeps the candidates in moActiveElements and redraws them
 * as a preview. MouseDown does the same hit test; if several elements match, it lets the user
 * choose one in a modal dialog before registering it. Hover and click from a result panel skip the
 * hit test and instead must pass IsElementCheck. moElementRecall and moClickPoint, set on
 * registration, are what CreateResult turns into an InputElementRecallResult.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall
{
    public class InputElementRecall : CalcPointInputType
    {
        /// <summary>
        /// Null when the element was chosen through ResultCalcAreaClick rather than by clicking the
        /// drawing.
        /// </summary>
        private Point2d moClickPoint;

        /// <summary>
        /// Candidates for the preview; null means nothing is previewed and IsSelectionDraw is
        /// false.
        /// </summary>
        private List<BaseContAnaProcess> moActiveElements;

        private BaseContAnaProcess moElementRecall;

        /// <summary>
        /// Redraws only when something was being previewed, which avoids needless repaints.
        /// </summary>
        public override void ActiveElementsClear()
        {
            if (moActiveElements != null)
            {
                moActiveElements = null;
                OnCalcPointDraw();
            }
        }


        public InputElementRecall(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        #region "Property Info"

        public override E_CursorType MousePointerType
        {
            get { return E_CursorType.InputElementRecallCursorType; }
        }

        public override bool IsCalculator
        {
            get { return false; }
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
            get { return false; }
        }

        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Candidates are drawn on the Selection layer in the candidate color, whatever layer
            // is passed in.
            if (moActiveElements != null)
            {
                foreach (BaseContAnaProcess oProcess in moActiveElements)
                {
                    oProcess.SelectedPreview(obj
                                        , E_TargetLayer.Selection
                                        , FrameContAna.ContAnaManager.CalcElementDisplayCond.MultyResultColorCond.CandidacyColor);
                }
            }
        }

        public override bool IsDraw
        {
            get { return false; }
        }

        /// <summary>
        /// True whenever a candidate list exists, even an empty one.
        /// </summary>
        internal override bool IsSelectionDraw
        {
            get { if (moActiveElements != null)
                    { return true; }
            return false; }
        }
        public override string ExplanationResKey
        {
            get { return "Res_InputElementRecall_SelectElement_Explanation"; }
        }

        public override CalcPointInputTypeResult CreateResult()
        {
            // For a RecallElementPoint process the form number comes from the currently selected
            // form; otherwise it comes from the recalled element itself.
            if (FrameContAna.ContAnaManager.ActiveProcess.ProcessType == E_ContAnaProcessType.RecallElementPoint)
            {
                return new InputElementRecallResult(FrameContAna,moElementRecall, FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, moClickPoint);
            }
            else
            {
                return new InputElementRecallResult(FrameContAna,moElementRecall, moElementRecall.FormNumber, moClickPoint);
            }
        }

        #endregion

        #region "Action Method"

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified)
            {
                return;
            }
            
            // The cast throws InvalidCastException if the display controller does not implement
            // IElementSelectionControl.
            moActiveElements = ContAnaManager.CalcResultElementRecall((IElementSelectionControl)oDisplayController
                                                                , oClickPoint, FrameContAna.DisplayMode
                                                                , FrameContAna.OperationStateController.IsAngleBasePointSettingMode);
            
            if (moActiveElements == null)
            {
                return;
            }

            // With several hits the user picks one in a modal dialog. While it is open, clicks in
            // it go through OnClickCalcData to ResultCalcAreaHover, which replaces the preview
            // with the clicked element.
            if (moActiveElements.Count > 1)
            {
                // Cleared first, so a cancelled dialog leaves it null and the method returns
                // without registering.
                moElementRecall = null;
                using (FrmSelectElementRecall oForm = new FrmSelectElementRecall())
                {
                    oForm.ClickCalcDataEvent += OnClickCalcData;
                    oForm.ChangeIconSize(FrameContAna.ResultIconSize);
                    oForm.InitSettings(moActiveElements);
                    if (oForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        moElementRecall = oForm.SelectElement;
                    }
                    // The handler is detached before the form is disposed at the end of the using
                    // block.
                    oForm.ClickCalcDataEvent -= OnClickCalcData;
                }
                if (moElementRecall == null)
                {
                    return;
                }
            }
            else
            {
                moElementRecall = moActiveElements[0];
            }

            // The click position is kept only once an element has been chosen.
            moClickPoint = new Point2d(oClickPoint);
            RegistCalcPoint();
        }

        public override void MouseMove(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            base.MouseMove(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified)
            {
                return;
            }

            // Hit testing runs again on every move, so the preview follows the cursor.
            moActiveElements = ContAnaManager.CalcResultElementRecall((IElementSelectionControl)oDisplayController
                                                                , oClickPoint
                                                                , FrameContAna.DisplayMode
                                                                , FrameContAna.OperationStateController.IsAngleBasePointSettingMode);

            OnCalcPointDraw();
        }

        public override void ResultCalcAreaHover(BaseContAnaProcess obj)
        {
            // Cleared first, so hovering over an element that fails IsElementCheck removes any
            // preview.
            moActiveElements = null;
            if (IsElementCheck(obj))
            {
                moActiveElements = new List<BaseContAnaProcess>();
                moActiveElements.Add(obj);
            }
            OnCalcPointDraw();
        }

        private void OnClickCalcData(object sender, ResultCalcDataEventArgs e)
        {
            ResultCalcAreaHover((BaseContAnaProcess)e.ResultCalcData);
        }


        /// <summary>
        /// コントロール操作(候補選択ビュー等）から呼ばれる、算出要素点選択。
        /// </summary>
        /// <param name="obj">操作された算出要素点</param>
        public override void ResultCalcAreaClick(BaseContAnaProcess obj)
        {
            // Unlike a click in the drawing, there is no click position here, so moClickPoint is
            // set to null.
            moActiveElements = null;
            if (IsElementCheck(obj))
            {
                moElementRecall = obj;
                moClickPoint = null;

                RegistCalcPoint();
            }
        }

        #endregion
        
        /// <summary>
        /// The element must match the frame's display mode and have a status other than None or
        /// CalcError. It must also have a recall type other than None, and the controller must
        /// accept it against the active process.
        /// </summary>
        private bool IsElementCheck(BaseContAnaProcess obj)
        {
            if (FrameContAna.DisplayMode != obj.CoordinateMode)
            {
                return false;
            }

            if (obj.Status == E_ProcessCondition.None || obj.Status == E_ProcessCondition.CalcError)
            {
                return false;
            }

            if (obj.ElementRecallType == E_ElementRecallType.None)
            {
                return false;
            }

            if (!FrameContAna.OperationStateController.InputElementRecall_IsElementCheck(ContAnaManager.ActiveProcess, obj))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  算出要素クリックの計算ポイントを登録
        /// </summary>
        private void RegistCalcPoint()
        {
            // A true return means the controller handled the registration, so OnCalcPointAdd is
            // skipped.
            if (FrameContAna.OperationStateController.InputElementRecall_RegistCalcPoint(FrameContAna, moElementRecall))
            {
                return;
            }

            OnCalcPointAdd();
        }
    }

}
