/*
 * Holds the state shared by area calculation elements: a start point, a line and a circle stored
 * in coordinate system 1 through serializable wrappers, plus a calculation point index and a
 * preview index. The Coord2 properties convert to and from coordinate system 2 on each access, so
 * only the system-1 values are stored. A new element copies its recalc, error band, display and
 * Area parameter settings from a clone of the AreaDefaultCond template, and SaveDefault writes the
 * current settings back into that template. Subclasses supply the calculation condition panel
 * through AreaCalcCondPanel.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Area;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area
{
    [System.Serializable]
    public abstract class AreaElement : CalcElement
    {
        private SerializablePoint2d moSerializableCoord1StartPoint = new SerializablePoint2d();
        [System.Xml.Serialization.XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get { return null; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SerializableCoord1StartPoint")]
        public SerializablePoint2d SerializableCoord1StartPoint
        {
            get { return moSerializableCoord1StartPoint; }
            set { moSerializableCoord1StartPoint = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1StartPoint
        {
            get { return SerializableCoord1StartPoint.Point2d(); }
            // A write copies into the existing wrapper rather than replacing it, so the object
            // held in SerializableCoord1StartPoint stays the same one.
            set { SerializableCoord1StartPoint.Copy(value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2StartPoint
        {
            // Converted through CoordinateC1toC2 on each read; a write converts back, so only the
            // system-1 point is stored.
            get { return CoordinateC1toC2(Coord1StartPoint); }
            set { Coord1StartPoint = CoordinateC2toC1(value); }
        }

        [System.NonSerialized]
        private readonly CheckInt moCheckCalcPointIndex = new CheckInt(0, 0, int.MaxValue);
        [System.Xml.Serialization.XmlElement(ElementName = "CalcPointIndex")]
        public int CalcPointIndex
        {
            get { return moCheckCalcPointIndex.Data; }
            set { moCheckCalcPointIndex.Data = value; }
        }

        private SerializableLine2d moSerializableCoord1Line = new SerializableLine2d();
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SerializableCoord1Line")]
        public SerializableLine2d SerializableCoord1Line
        {
            get { return moSerializableCoord1Line; }
            set { moSerializableCoord1Line = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord1Line
        {
            get { return SerializableCoord1Line.Line2d(); }
            set { SerializableCoord1Line.Copy(value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord2Line
        {
            // The getter converts the base point as a point, then converts the direction and turns
            // it into an angle to build the line; the setter passes the converted direction
            // straight to the Line2d constructor.
            get { return new Brasanor.Selrazo.Calc2d.Element.Line2d(CoordinateC1toC2(Coord1Line.BasePoint), new Brasanor.Selrazo.Calc2d.Element.Angle2d(CoordinateC1toC2(Coord1Line.Direction).Angle())); }
            set { Coord1Line = new Brasanor.Selrazo.Calc2d.Element.Line2d(CoordinateC2toC1(value.BasePoint), CoordinateC2toC1(value.Direction)); }
        }

        private SerializableCircle2d moSerializableCoord1Circle = new SerializableCircle2d();
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SerializableCoord1Circle")]
        public SerializableCircle2d SerializableCoord1Circle
        {
            get { return moSerializableCoord1Circle; }
            set { moSerializableCoord1Circle = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRCircle2d Coord1Circle
        {
            get { return SerializableCoord1Circle.Circle2d(); }
            set { SerializableCoord1Circle.Copy(value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IRCircle2d Coord2Circle
        {
            // Only the centre is moved between systems, using the form's coordinate info; the
            // radius is carried across unchanged in both directions.
            get { return new Brasanor.Selrazo.Calc2d.Element.Circle2d(Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1Circle.CenterPoint), Coord1Circle.Radius); }
            set { Coord1Circle = new Brasanor.Selrazo.Calc2d.Element.Circle2d(Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value.CenterPoint), value.Radius); }
        }

        [System.NonSerialized]
        private readonly CheckInt moPreviewIndex = new CheckInt(0, 0, 1);
        [System.Xml.Serialization.XmlElement(ElementName = "PreviewIndex")]
        public int PreviewIndex
        {
            get { return moPreviewIndex.Data; }
            set { moPreviewIndex.Data = value; }
        }

        protected override void CalcCondTreeNode(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNode uRootNode)
        {
            // A calculation condition node is added only when a subclass returns a panel; with the
            // default null the tree gets no such node.
            CreateCondPanel oCalcCondPanel = AreaCalcCondPanel;
            if (oCalcCondPanel != null)
            {
                CondAsyncTreeNode oCalcCondTreeNode = new CondAsyncTreeNode();
                oCalcCondTreeNode.MakePanel = oCalcCondPanel;
                oCalcCondTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oCalcCondTreeNode);
            }
        }

        /// <summary>
        /// Adds nothing, so area elements show no collation condition node.
        /// </summary>
        protected override void CollationCondTreeNode(TreeNode uRootNode)
        {
        }

        protected virtual CreateCondPanel AreaCalcCondPanel
        {
            get { return null; }
        }

        public override void CheckData()
        {
            base.CheckData();

            // The base checks run first, then each stored geometry wrapper validates its own data.
            SerializableCoord1StartPoint.CheckData();
            SerializableCoord1Line.CheckData();
            SerializableCoord1Circle.CheckData();
        }

        public override void Copy(ContAnaProcess.BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The base copy runs first; the cast then requires the source to be an AreaElement,
            // and the geometry is copied into this element's own wrappers rather than assigned.
            AreaElement oSrc = (AreaElement)oBaseContAnaProcess;
            SerializableCoord1StartPoint.Copy(oSrc.SerializableCoord1StartPoint);
            SerializableCoord1Line.Copy(oSrc.SerializableCoord1Line);
            SerializableCoord1Circle.Copy(oSrc.SerializableCoord1Circle);
            CalcPointIndex = oSrc.CalcPointIndex;
            PreviewIndex = oSrc.PreviewIndex;
        }

        public override void SaveDefault()
        {
            base.SaveDefault();

            // Works on a clone, so the template changes only through the single Copy done by
            // oDefault.SaveDefault at the end.
            AreaDefaultCond oDefault = AreaDefaultCond.NewDefault();
            oDefault.RecalcCond.Copy(RecalcCond);
            oDefault.ErrorBandCond.Copy(ErrorBandCond);
            oDefault.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oDefault.DisplayCondArray.Copy(DisplayCondArray);
            // Indexes the template by this element's keys; both lists are seeded with the Area
            // entry by their constructors.
            foreach (var pParameterList in ParameterList)
            {
                oDefault.ParameterList[pParameterList.Key].Copy(pParameterList.Value);
            }
            oDefault.SaveDefault();
        }

        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns whatever the base check returns, with no area-specific condition added.
            if (base.RecalcCondCheck(obj)) { return true; }
            return false;
        }

        protected AreaElement()
        {
            // Seeds this element from a fresh template clone, so settings saved earlier through
            // SaveDefault apply to every area element created after that.
            AreaDefaultCond oDefault = AreaDefaultCond.NewDefault();
            RecalcCond.Copy(oDefault.RecalcCond);
            ErrorBandCond.Copy(oDefault.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(oDefault.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oDefault.DisplayCondArray);
            // A new ValueArea receives the template's values, so the element owns its Area
            // parameter instead of holding the clone's object.
            ParameterValue oValueArea = new ValueArea();
            oValueArea.Copy(oDefault.ParameterList[E_ParameterType.Area]);
            ParameterList.Add(E_ParameterType.Area, oValueArea);
        }

        public override string ReskeyContAnaGroupName
        {
            // Uses the same resource key as AreaDefaultCond.ReskeyCondGroupName, so the process
            // group and its default-condition group show one name.
            get { return "Res_CalcDataArea"; }
        }

        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        public override int FormNumber
        {
            get
            {
                // With exactly two calculation points the second point's form is used, so points
                // from forms 3 and 5 give 5. With any other count, including one or three, the
                // base form number applies.
                if (CalcPointBuffer.CalcPointList.Count == 2)
                {
                    return CalcPointBuffer.CalcPointList[1].FormNumber;
                }
                return base.FormNumber;
            }
        }
    }
}
