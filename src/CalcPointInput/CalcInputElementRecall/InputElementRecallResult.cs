/*
 * Records a calc point input that points at an existing process element (ElementRecall) instead of
 * at form points, optionally keeping the X and Z of the click that chose it. When that process is
 * a CalcElement, its Coord2GeometricElementPoint is added to CalcPointBitArrayInfo as one manual
 * point, and it is removed again if it fails the sigma check. For saving, SerializePreProcess
 * turns the process reference into an index string from ContAnaManager, and SerializeAfterProcess
 * turns it back into the process, so both must run around serialization.
 * MenuItemInputElementRecall switches the frame's operation state and then hands back a new
 * InputElementRecall input type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall
{
    /// <summary>
    /// The input element recall result
    /// </summary>
    [Serializable]
    public class InputElementRecallResult : CalcPointInputTypeResult
    {
        /// <summary>
        /// The CheckBool backing field is NonSerialized, so the flag is saved and loaded only
        /// through the ClickPointExist property below.
        /// </summary>
        [NonSerialized]
        CheckBool moClickPointExist = new CheckBool(false);
        [System.Xml.Serialization.XmlElement(ElementName = "ClickPointExist")]
        public bool ClickPointExist { get { return moClickPointExist.Data; } set { moClickPointExist.Data = value; } }


        /// <summary>
        /// Also NonSerialized; only the X and Z values reach XML, through the ClickPoint property.
        /// </summary>
        [NonSerialized]
        SerializablePoint2d moClickPoint = new SerializablePoint2d();
        [System.Xml.Serialization.XmlElement(ElementName = "ClickPoint")]
        public SerializablePoint2d ClickPoint { get { return moClickPoint; } set { moClickPoint = value; } }



        /// <summary>
        /// The property over this field is XmlIgnore, so after a load the reference is empty until
        /// SerializeAfterProcess resolves SerializeElementRecall.
        /// </summary>
        BaseContAnaProcess moElementRecall;

        /// <summary>
        /// Reads through ElementRecall, so ElementRecall must be set before this is read.
        /// </summary>
        public override E_ElementRecallType ElementRecallType { get { return ElementRecall.ElementRecallType; } }

        [System.Xml.Serialization.XmlIgnore]
        public BaseContAnaProcess ElementRecall { get { return moElementRecall; } set { moElementRecall = value; } }

        /// <summary>
        /// Holds the index string that GetContAnaProcessResultIndex returns; it is meaningful only
        /// between SerializePreProcess and SerializeAfterProcess.
        /// </summary>
        string msSerializeElementRecall;
        [System.Xml.Serialization.XmlElement(ElementName = "SerializeElementRecall")]
        public string SerializeElementRecall { get { return msSerializeElementRecall; } set { msSerializeElementRecall = value; } }


        /// <summary>
        /// The parameterless constructor lets the XML serializer create the object before it fills
        /// the properties.
        /// </summary>
        public InputElementRecallResult()
        {
        }

        /// <summary>
        /// The click point's X and Z are copied into the existing ClickPoint. With a null
        /// oClickPoint, ClickPointExist stays false and ClickPoint keeps its initial value.
        /// </summary>
        public InputElementRecallResult(FrameContAna oFrameContAna, BaseContAnaProcess oElementRecall, int iFormNumber, Point2d oClickPoint)
            : base(oFrameContAna.ContAnaManager, iFormNumber)
        {
            ElementRecall = oElementRecall;
            if (oClickPoint != null)
            {
                ClickPointExist = true;
                ClickPoint.X = oClickPoint.X;
                ClickPoint.Z = oClickPoint.Z;
            }
        }

        /// <summary>
        /// Takes the form number from the process itself and records no click point.
        /// </summary>
        public InputElementRecallResult(FrameContAna oFrameContAna, BaseContAnaProcess oElementRecall)
            : base(oFrameContAna.ContAnaManager, oElementRecall.FormNumber)
        {
            ElementRecall = oElementRecall;
        }

        /// <summary>
        /// obj must be an InputElementRecallResult, or the cast throws InvalidCastException. The
        /// click point is copied value by value, but ElementRecall is assigned, so both results
        /// refer to the same process object.
        /// </summary>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);
            InputElementRecallResult iter = (InputElementRecallResult)obj;
            moClickPointExist.Data = iter.moClickPointExist.Data;
            moClickPoint.X = iter.ClickPoint.X;
            moClickPoint.Z = iter.ClickPoint.Z;
            ElementRecall = iter.ElementRecall;
        }
        public override void CheckData()
        {
            base.CheckData();

        }

        public override bool IsMove { get { return false; } }

        public override bool IsAutoExpand { get { return false; } }

        /// <summary>
        /// Normal drawing shows nothing; this result is visible only through SelectDraw and
        /// ActiveDraw, which use the element's own preview.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {

        }

        /// <summary>
        /// Draws in SelectNoneColor, while ActiveDraw uses SelectColor. Both require ElementRecall
        /// to be set.
        /// </summary>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            ElementRecall.SelectedPreview(obj, eLayer, SelectNoneColor);
        }

        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            ElementRecall.SelectedPreview(obj, eLayer, SelectColor);
        }
        /// <summary>
        /// Only a CalcElement contributes anything: its geometric point in coordinate 2 becomes one
        /// manual point. Any other process type adds nothing.
        /// </summary>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            CalcElement obj = ElementRecall as CalcElement;
            if (obj != null)
            {            
                // 抽出データに対してまとめる
                oObj.AddManualPoint(
                    obj.Coord2GeometricElementPoint.X,
                    obj.Coord2GeometricElementPoint.Z
                    );
            }
        }

        /// <summary>
        /// Removes the same manual point that AddCalcPointResult added, but only when the sigma
        /// check says it is out of range. For a process that is not a CalcElement, nothing happens.
        /// </summary>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            CalcElement obj = ElementRecall as CalcElement;
            if (obj != null && oSigmaObj.IsInJudge(
            obj.Coord2GeometricElementPoint.X,
            obj.Coord2GeometricElementPoint.Z)== false)
            {
                oObj.RemoveManualPoint( 
                    obj.Coord2GeometricElementPoint.X,
                    obj.Coord2GeometricElementPoint.Z);
            }

        }



        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // 今のところ、何もしない
        }

        /// <summary>
        /// There are no cached draw points here, so UpdateCalcPoint and UpdataDrawCalcPoint have
        /// nothing to refresh.
        /// </summary>
        public override void UpdateCalcPoint()
        {
        }
        public override void UpdataDrawCalcPoint()
        {            
        }
        public override BaseContAnaProcess ProcessElement { get { return ElementRecall; } }

        /// <summary>
        /// Must run before saving, because the ElementRecall reference itself is not written; only
        /// this index is.
        /// </summary>
        public override void SerializePreProcess()
        {
            SerializeElementRecall = ContAnaManager.GetContAnaProcessResultIndex(ElementRecall);
        }

        /// <summary>
        /// The base restore runs first, then the saved index is looked up through ContAnaManager to
        /// set ElementRecall again.
        /// </summary>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess)
        {
            base.SerializeAfterProcess(oContAnaManager, oContAnaProcess);
            ElementRecall = ContAnaManager.GetContAnaProcessResult(SerializeElementRecall);
        }

        /// <summary>
        /// 引数のFormNumberに対して範囲情報を初期化するか、否かを判別する
        /// </summary>
        /// <param name="iFormNumber"></param>
        /// <returns></returns>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // Returns true only when the argument names this result's own form.
            if (FormNumber == iFormNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a default-constructed Point2d unless ElementRecall is a CalcElement. In that
        /// case it returns a new Point2d built from the element's geometric point.
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get
            {
                Point2d retValue = new Point2d();
                if (ElementRecall is CalcElement)
                {
                    retValue = new Point2d((ElementRecall as CalcElement).Coord2GeometricElementPoint);
                }
                return retValue;
            }
        }

        /// <summary>
        /// Shows the label of the recalled process, so ElementRecall must be set.
        /// </summary>
        internal override string CalcPointInfo
        {
            get { return ElementRecall.Label; }
        }

        /// <summary>
        /// Reports a dependence when the base check already finds one, or when the recalled process
        /// itself is among the processes in oProcessList.
        /// </summary>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo)
        {
            bool check = base.DependenceCheck(oProcessList, oRemoveFormInfo);
            if (check == false)
            {

                if (oProcessList.Contains(ElementRecall) == true)
                {
                    return true;
                }
            }
            return check;
        }
    }

    /// <summary>
    /// Menu entry that starts element-recall input. It is built from the resource key, an empty
    /// string, false and a message code.
    /// </summary>
    public class MenuItemInputElementRecall : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        public MenuItemInputElementRecall()
            : base("Res_InputElement", "", false, "I0120804")
        {

        }

        /// <summary>
        /// The log
        /// </summary>
        private static readonly TimsLogger moTimsLog =
            TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The operation state is switched to element-recall mode before the new input type bound
        /// to this frame is returned.
        /// </summary>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            // ログを出力
            moTimsLog.Debug("Execute");

            oFrameContAna.OperationStateController.InputElementRecall_Execute();


            return new InputElementRecall(oFrameContAna);
        }
    }
}
