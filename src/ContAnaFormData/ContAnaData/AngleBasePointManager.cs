/*
 * Holds the base point for angle measurement and resolves it on every read of AngleBasePoint. The
 * point can come from a calculated element, from an arbitrary point stored in a form's
 * coordinates, or from a bare arbitrary point. The two RegistAngleBasePoint overloads record one
 * of these sources, then reset the frame's cursor input state. The delete checks clear the data
 * when its element or form no longer qualifies, and BaseAnglePointVector turns the resolved point
 * into a direction.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    [System.Serializable()]
    public class AngleBasePointManager
    {
        [System.Xml.Serialization.XmlIgnore()]
        public ContAnaManager ContAnaManager
        {
            get { return moContAnaManager; }
        }
        /// <summary>
        /// Not serialized, so it stays null after the parameterless constructor until Copy or the
        /// other constructor sets it. The form branch of AngleBasePoint and FormDeleteCheck
        /// dereference it.
        /// </summary>
        [System.NonSerialized()]
        ContAnaManager moContAnaManager;

        [System.Xml.Serialization.XmlIgnore()]
        public AngleBasePointData AngleBasePointData
        {
            get { return moAngleBasePointData; }
            set { moAngleBasePointData = value; }
        }
        [System.NonSerialized()]
        AngleBasePointData moAngleBasePointData = new AngleBasePointData();

        public IRPoint2d AngleBasePoint
        {
            get
            {
                // Sources are checked in a fixed priority: the element first, then the form, then
                // the bare arbitrary point.
                if (moAngleBasePointData.AngleBasePointFromElement != null)
                {
                    E_ProcessCondition eStatus = moAngleBasePointData.AngleBasePointFromElement.Status;
                    // If the element has no result yet or its calculation failed, the stored
                    // arbitrary point is used instead.
                    if (eStatus == E_ProcessCondition.None || eStatus == E_ProcessCondition.CalcError)
                    {
                        return moAngleBasePointData.ArbitraryPoint.Point2d();
                    }
                    return moAngleBasePointData.AngleBasePointFromElement.Coord2GeometricElementPoint;
                }
                else if (moAngleBasePointData.FormNumber != -1)
                {
                    // The point was stored in form coordinates by CalcCreateC2toC1 in
                    // RegistAngleBasePoint, and CalcCreateC1toC2 maps it back.
                    return Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(moContAnaManager.FormDataManager.FormDataInfoList[moAngleBasePointData.FormNumber].CoordinateInfo.Coord2dInfo(), moAngleBasePointData.ArbitraryPoint.Point2d());
                }
                else
                {
                    return AngleBasePointData.ArbitraryPoint.Point2d();
                }
            }
        }

        public AngleBasePointManager() { }

        public AngleBasePointManager(ContAnaManager oContAnaManager)
        {
            moContAnaManager = oContAnaManager;
        }

        public void CheckData()
        {
        }

        public void Copy(AngleBasePointManager oAngleBasePointManager)
        {
            moContAnaManager = oAngleBasePointManager.ContAnaManager;
            // This assigns the same data instance, so a clone shares its data with the source and
            // a Clear on either affects both.
            this.AngleBasePointData = oAngleBasePointManager.AngleBasePointData;
        }

        public AngleBasePointManager Clone()
        {
            AngleBasePointManager oAngleBasePointManager = new AngleBasePointManager();
            oAngleBasePointManager.Copy(this);
            return oAngleBasePointManager;
        }

        public void RegistAngleBasePoint(CalcElement oCalcElement, FrameContAna oFrameContAna)
        {
            // The element overload clears everything first. The point overload instead overwrites
            // the element, the form number and X/Z without clearing.
            this.AngleBasePointData.Clear();
            moAngleBasePointData.AngleBasePointFromElement = oCalcElement;
            AngleCursorInputSet(oFrameContAna);
        }

        public void RegistAngleBasePoint(IRPoint2d oArbitraryPoint, FrameContAna oFrameContAna)
        {
            moAngleBasePointData.AngleBasePointFromElement = null;
            // The selected form number is used directly as an index into FormDataInfoList, so it
            // must be valid there.
            moAngleBasePointData.FormNumber = oFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber;
            IRPoint2d oPoint2d = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[moAngleBasePointData.FormNumber].CoordinateInfo.Coord2dInfo(), oArbitraryPoint);
            moAngleBasePointData.ArbitraryPoint.X = oPoint2d.X;
            // Only X and Z are copied into the existing ArbitraryPoint.
            moAngleBasePointData.ArbitraryPoint.Z = oPoint2d.Z;
            AngleCursorInputSet(oFrameContAna);
        }

        void AngleCursorInputSet(FrameContAna oFrameContAna)
        {
            // Records the last input type for the active process, makes the angle-point type
            // current, and then sets the first input type for that process.
            ContAnaSystemCond.GetInstance.OperationCond.AngleCalcPointInputTypeLastValue(oFrameContAna.ContAnaManager.ActiveProcess);
            ContAnaSystemCond.GetInstance.OperationCond.InputType = ContAnaSystemCond.GetInstance.OperationCond.AngleCalcPointInputType;
            ContAnaSystemCond.GetInstance.OperationCond.SetFirstInputType((BaseContAnaProcess)oFrameContAna.ContAnaManager.ActiveProcess);
            oFrameContAna.OperationStateChangeNormal();
            oFrameContAna.ContAnaManager.OnNextPointInput();
            // The document is marked changed only when no manual process is active.
            if (oFrameContAna.ContAnaManager.ManualBaseContAnaProcess == null)
            {
                oFrameContAna.Document.DocumentControl.SetDocumentChanged();
            }
        }

        public void ElementDeleteCheck(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The stored element is compared against the process being deleted.
            if (moAngleBasePointData.AngleBasePointFromElement != null && moAngleBasePointData.AngleBasePointFromElement.Equals(oBaseContAnaProcess))
            {
                this.AngleBasePointData.Clear();
            }
        }

        public void FormDeleteCheck()
        {
            // Data tied to a form is cleared when that form is not rectangular form data.
            if (moAngleBasePointData.FormNumber != -1 && !moContAnaManager.FormDataManager.FormDataInfoList[moAngleBasePointData.FormNumber].IsRectFormData)
            {
                this.AngleBasePointData.Clear();
            }
        }

        internal IRVector2d BaseAnglePointVector(IRPoint2d oTargetPoint)
        {
            try
            {
                // If building the vector throws TimsCalcException, the unit X direction (1, 0) is
                // returned so that callers always get a vector.
                return new Vector2d(AngleBasePoint, oTargetPoint);
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException)
            {
                return new Vector2d(1, 0);
            }
        }
    }
}
