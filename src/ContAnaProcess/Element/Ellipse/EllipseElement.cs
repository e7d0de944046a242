/*
 * An abstract calculation element that holds one ellipse and turns it into measured parameter
 * values, dimension-line drawing data, a drawn figure and a hit test. The ellipse is stored only
 * in coordinate system 1, inside a serializable wrapper. Coord1Ellipse and Coord2Ellipse are views
 * built from that stored ellipse, converted with the base class's CoordinateC1toC2 and
 * CoordinateC2toC1. The constructor fills the conditions and ten parameter values from
 * EllipseDefaultCond, and SaveDefault writes the current ones back. SetParameter takes a measured
 * ellipse in coordinate system 2, stores it, sets each parameter's Actual value and builds
 * dimension lines in coordinate system 1. Drawing and selection both use Coord2Ellipse with the
 * pen width of the shared geometric-figure style.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SerializationTools;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse
{
    #region 楕円素子
    [Serializable]
    public abstract class EllipseElement : CalcElement
    {
        #region プロパティ
        /// <summary>
        /// The only geometric state of the element; Coord1GeometricElementPoint, Coord1Ellipse and
        /// Coord2Ellipse all read from it, and it is the form that reaches XML.
        /// </summary>
        private SerializableEllipse2d moSerializableCoord1Ellipse = new SerializableEllipse2d(); //座標系１での楕円
        /// <summary>座標系１での楕円中心点プロパティ</summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                // Coord1Ellipse rebuilds an ellipse from the serializable wrapper on every read,
                // so this center point always reflects the current stored value.
                return Coord1Ellipse.CenterPoint;
            }
        }
        /// <summary>座標系１での楕円プロパティ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1Ellipse")]
        public SerializableEllipse2d SerializableCoord1Ellipse
        {
            get { return moSerializableCoord1Ellipse; }
            set { moSerializableCoord1Ellipse = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public IREllipse2d Coord1Ellipse
        {
            get
            {
                // Each read creates a new ellipse object from the wrapper, so changing the
                // returned object does not change the stored ellipse; assign through the setter
                // instead.
                return SerializableCoord1Ellipse.Ellipse2d();
            }
            set
            {
                // The setter passes the value to Copy on the existing wrapper rather than
                // replacing the wrapper, so the SerializableCoord1Ellipse instance stays the same.
                SerializableCoord1Ellipse.Copy(value);
            }
        }
        /// <summary>座標系２での楕円プロパティ(Ellipse2d)</summary>
        [System.Xml.Serialization.XmlIgnore]
        public IREllipse2d Coord2Ellipse
        {
            get
            {
                // The orientation is converted by turning the angle into a direction-cosine
                // vector, converting that vector and reading its angle back, so the major-axis
                // direction follows the frame; Long, Short and Eccentricity pass through
                // unchanged.
                return new Ellipse2d(CoordinateC1toC2(Coord1Ellipse.CenterPoint),
                                    new Angle2d(CoordinateC1toC2(Coord1Ellipse.Angle.DirectionCosine()).Angle()),
                                    Coord1Ellipse.Long,
                                    Coord1Ellipse.Short,
                                    Coord1Ellipse.Eccentricity);
            }
            set
            {
                // This is the inverse of the getter, and it assigns through Coord1Ellipse, so
                // writing a coordinate-2 ellipse still ends up stored in coordinate system 1.
                Coord1Ellipse = new Ellipse2d(CoordinateC2toC1(value.CenterPoint),
                                    new Angle2d(CoordinateC2toC1(value.Angle.DirectionCosine()).Angle()),
                                    value.Long,
                                    value.Short,
                                    value.Eccentricity);
            }
        }

        /// <summary>
        /// NonSerialized only affects binary serialization; XmlSerializer works from the public
        /// property, which is tagged XmlElement, so the condition is still written to XML.
        /// </summary>
        [System.NonSerialized]
        private EllipseCalcCond moEllipseCalcCond = new EllipseCalcCond();
        /// <summary>楕円計算条件プロパティ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "EllipseCalcCond")]
        public EllipseCalcCond EllipseCalcCond
        {
            get { return moEllipseCalcCond; }
            set { moEllipseCalcCond = value; }
        }
        #endregion
        #region 条件メソッド
        /// <summary>
        /// Adds a "Res_CalculationCond" child node only when a subclass supplies a panel factory;
        /// with the default null, no node is added.
        /// </summary>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CreateCondPanel uEllipseCalcCondPanel = EllipseCalcCondPanel;
            if (null != uEllipseCalcCondPanel)
            {
                CondAsyncTreeNode uCalcCondTreeNode = new CondAsyncTreeNode();
                uCalcCondTreeNode.MakePanel = uEllipseCalcCondPanel;
                uCalcCondTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(uCalcCondTreeNode);
            }
        }
        /// <summary>
        /// Hook for subclasses; returning null here means the calculation-condition node is left
        /// out of the condition tree.
        /// </summary>
        protected virtual CreateCondPanel EllipseCalcCondPanel
        {
            get { return null; }
        }
        #endregion
        /// <summary>
        /// Validates the base data first, then the stored ellipse, then the ellipse calculation
        /// condition.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            SerializableCoord1Ellipse.CheckData();
            EllipseCalcCond.CheckData();
        }
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast throws InvalidCastException if the source is not an EllipseElement, so Copy
            // must only be given another ellipse element.
            EllipseElement uoEllipseElement = (EllipseElement)oBaseContAnaProcess;
            SerializableCoord1Ellipse.Copy(uoEllipseElement.SerializableCoord1Ellipse);
            EllipseCalcCond.Copy(uoEllipseElement.EllipseCalcCond);
        }
        /// <summary>
        /// デフォルト値の保存メソッド
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Builds a default object and loads the current conditions into it; this mirrors the
            // constructor, which reads the same fields in the other direction.
            EllipseDefaultCond uoDefaultCond = EllipseDefaultCond.NewDefault();
            uoDefaultCond.RecalcCond.Copy(this.RecalcCond);
            uoDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
            uoDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            uoDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            uoDefaultCond.EllipseCalcCond.Copy(this.EllipseCalcCond);
            // Each parameter is written into the default's entry of the same type, so the default
            // object must already hold an entry for every key in this element's ParameterList.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> item in ParameterList)
                uoDefaultCond.ParameterList[item.Key].Copy(item.Value);

            // Stores the default only after all conditions and parameters have been filled in.
            uoDefaultCond.SaveDefault();
        }

        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns true as soon as the base reports that recalculation is needed; the ellipse
            // condition is compared only when the base finds nothing.
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }
            // Like Copy, this cast requires obj to be an EllipseElement.
            EllipseElement uCmpRight = (EllipseElement)obj;
            if (EllipseCalcCond.RecalcCondCheck(uCmpRight.EllipseCalcCond) == true)
            {
                return true;
            }
            return false;
        }

        protected EllipseElement()
        {
            // Every new ellipse element starts from the saved defaults, so values stored by
            // SaveDefault become the starting values of later elements.
            EllipseDefaultCond uoDefaultCond = EllipseDefaultCond.NewDefault();
            this.RecalcCond.Copy(uoDefaultCond.RecalcCond);
            this.ErrorBandCond.Copy(uoDefaultCond.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(uoDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(uoDefaultCond.DisplayCondArray);
            this.EllipseCalcCond.Copy(uoDefaultCond.EllipseCalcCond);

            // New parameter instances are created and given the default values through Copy, and
            // only then registered, so this element's entries are separate objects from those in
            // the default object.
            ParameterValue uoX = new ValueX();
            ParameterValue uoZ = new ValueZ();
            ParameterValue uoMajorAxis = new ValueMajorAxis();
            ParameterValue uoMinorAxis = new ValueMinorAxis();
            ParameterValue uoMajorAngle = new ValueMajorAngle();
            ParameterValue uoEccentricity = new ValueEccentricity();
            ParameterValue uoA = new ValueA();
            ParameterValue uoR = new ValueR();
            ParameterValue uoComplementaryAngle = new ValueComplementaryAngle();
            ParameterValue uoSupplementaryAngle = new ValueSupplementaryAngle();

            uoX.Copy(uoDefaultCond.ParameterList[E_ParameterType.X]);
            uoZ.Copy(uoDefaultCond.ParameterList[E_ParameterType.Z]);
            uoMajorAxis.Copy(uoDefaultCond.ParameterList[E_ParameterType.MajorAxis]);
            uoMinorAxis.Copy(uoDefaultCond.ParameterList[E_ParameterType.MinorAxis]);
            uoMajorAngle.Copy(uoDefaultCond.ParameterList[E_ParameterType.MajorAngle]);
            uoEccentricity.Copy(uoDefaultCond.ParameterList[E_ParameterType.Eccentricity]);
            uoA.Copy(uoDefaultCond.ParameterList[E_ParameterType.A]);
            uoR.Copy(uoDefaultCond.ParameterList[E_ParameterType.R]);
            uoComplementaryAngle.Copy(uoDefaultCond.ParameterList[E_ParameterType.ComplementaryAngle]);
            uoSupplementaryAngle.Copy(uoDefaultCond.ParameterList[E_ParameterType.SupplementaryAngle]);

            // Registers ten parameters under their types; SetParameter and SaveDefault later index
            // ParameterList by these same keys.
            this.ParameterList.Add(E_ParameterType.X, uoX);
            this.ParameterList.Add(E_ParameterType.Z, uoZ);
            this.ParameterList.Add(E_ParameterType.MajorAxis, uoMajorAxis);
            this.ParameterList.Add(E_ParameterType.MinorAxis, uoMinorAxis);
            this.ParameterList.Add(E_ParameterType.MajorAngle, uoMajorAngle);
            this.ParameterList.Add(E_ParameterType.Eccentricity, uoEccentricity);
            this.ParameterList.Add(E_ParameterType.A, uoA);
            this.ParameterList.Add(E_ParameterType.R, uoR);
            this.ParameterList.Add(E_ParameterType.ComplementaryAngle, uoComplementaryAngle);
            this.ParameterList.Add(E_ParameterType.SupplementaryAngle, uoSupplementaryAngle);
        }
        #region メソッド
        #region 計測メソッド
        /// <summary>
        /// The input is treated as a coordinate-system-2 ellipse, because it is assigned to
        /// Coord2Ellipse and its raw values become the Actual parameters.
        /// </summary>
        public void SetParameter(IREllipse2d oEllipse)
        {
            // The cast succeeds only for Angle2d; Normal180 is applied to this orientation before
            // the ellipse is rebuilt and stored.
            Angle2d oAngle = (Angle2d)oEllipse.Angle;
            oAngle.Normal180();
            Ellipse2d uoCoord2Ellipse = new Ellipse2d(oEllipse.CenterPoint,
                                                        oAngle,
                                                        oEllipse.Long,
                                                        oEllipse.Short,
                                                        oEllipse.Eccentricity);
            Coord2Ellipse = uoCoord2Ellipse;

            ParameterList[E_ParameterType.X].Actual = oEllipse.CenterPoint.X;
            ParameterList[E_ParameterType.Z].Actual = oEllipse.CenterPoint.Z;
            // Long and Short are semi-axes and are doubled to give full axis lengths; for example,
            // Long 10 and Short 4 give MajorAxis 20 and MinorAxis 8.
            ParameterList[E_ParameterType.MajorAxis].Actual = oEllipse.Long * 2;
            ParameterList[E_ParameterType.MinorAxis].Actual = oEllipse.Short * 2;
            ParameterList[E_ParameterType.MajorAngle].Actual = oEllipse.Angle.Angle;
            ParameterList[E_ParameterType.Eccentricity].Actual = oEllipse.Eccentricity;
            ParameterList[E_ParameterType.A].Actual = oEllipse.CenterPoint.A;
            ParameterList[E_ParameterType.R].Actual = oEllipse.CenterPoint.R;
            // With the absolute display flag set, the supplementary and complementary angles are
            // stored as magnitudes; for example, a complementary angle of -30 becomes 30,
            // otherwise the sign is kept.
            if (this.EllipseCalcCond.AbsoluteDisplayCond.AbsoluteFlag == true)
            {
                ParameterList[E_ParameterType.SupplementaryAngle].Actual = Math.Abs(oEllipse.Angle.SupplAngle());
                ParameterList[E_ParameterType.ComplementaryAngle].Actual = Math.Abs(oEllipse.Angle.ComplAngle());
            }
            else
            {
                ParameterList[E_ParameterType.SupplementaryAngle].Actual = oEllipse.Angle.SupplAngle();
                ParameterList[E_ParameterType.ComplementaryAngle].Actual = oEllipse.Angle.ComplAngle();
            }
            // The dimension lines are built in coordinate system 1, measured from the frame origin
            // to the stored ellipse center along the X and Z axis cosines.
            ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(Coord1OriginPoint,
                                                                                                      Coord1Ellipse.CenterPoint,
                                                                                                      Coord1XAxisCosine));
            ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(Coord1OriginPoint,
                                                                                                      Coord1Ellipse.CenterPoint,
                                                                                                      Coord1ZAxisCosine));

            // When this direction's angle is greater than π/2, it is reversed. The segment below
            // is symmetric about the center, so reversing only swaps its start and end and flips
            // the dimension direction; the drawn length stays the same.
            Vector2d uoLongDrawDir = new Vector2d(oAngle.DirectionCosine());
            if (uoLongDrawDir.Angle() > Math.PI / 2)
                uoLongDrawDir.Negate();
            // Start and end are the center minus and plus Long along the converted direction. For
            // example, center (0,0), Long 5 and direction (1,0) give (-5,0) to (5,0), a length of
            // 10, which matches the MajorAxis Actual value.
            Point2d uoLongDrawStartPoint = new Point2d(Coord1Ellipse.CenterPoint.X - Coord1Ellipse.Long * CoordinateC2toC1(uoLongDrawDir).X,
                                                         Coord1Ellipse.CenterPoint.Z - Coord1Ellipse.Long * CoordinateC2toC1(uoLongDrawDir).Z);
            Point2d uoLongDrawEndPoint = new Point2d(Coord1Ellipse.CenterPoint.X + Coord1Ellipse.Long * CoordinateC2toC1(uoLongDrawDir).X,
                                                         Coord1Ellipse.CenterPoint.Z + Coord1Ellipse.Long * CoordinateC2toC1(uoLongDrawDir).Z);
            ParameterList[E_ParameterType.MajorAxis].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(uoLongDrawStartPoint,
                                                                                                    uoLongDrawEndPoint,
                                                                                                    CoordinateC2toC1(uoLongDrawDir)));

            // This rotates the major direction by 90 degrees, for example (1,0) to (0,1), to get
            // the minor-axis direction; the start and end variables are reused for the minor axis,
            // which uses Short as the half-length.
            Vector2d uoShortDrawDir = new Vector2d(-uoLongDrawDir.Z, uoLongDrawDir.X);
            uoLongDrawStartPoint = new Point2d(Coord1Ellipse.CenterPoint.X - Coord1Ellipse.Short * CoordinateC2toC1(uoShortDrawDir).X,
                                                         Coord1Ellipse.CenterPoint.Z - Coord1Ellipse.Short * CoordinateC2toC1(uoShortDrawDir).Z);
            uoLongDrawEndPoint = new Point2d(Coord1Ellipse.CenterPoint.X + Coord1Ellipse.Short * CoordinateC2toC1(uoShortDrawDir).X,
                                                         Coord1Ellipse.CenterPoint.Z + Coord1Ellipse.Short * CoordinateC2toC1(uoShortDrawDir).Z);
            ParameterList[E_ParameterType.MinorAxis].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(uoLongDrawStartPoint,
                                                                                                    uoLongDrawEndPoint,
                                                                                                    CoordinateC2toC1(uoShortDrawDir)));

            // The major-axis angle is dimensioned at the ellipse center, between the X axis cosine
            // and the converted major-axis direction.
            ParameterList[E_ParameterType.MajorAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1Ellipse.CenterPoint,
                                                                                                      Coord1XAxisCosine,
                                                                                                      CoordinateC2toC1(oAngle.DirectionCosine())));

            // Parameters A and R are dimensioned from the frame origin along the vector from the
            // origin to the ellipse center.
            ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1OriginPoint,
                                                                                                      Coord1XAxisCosine,
                                                                                                      SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1Ellipse.CenterPoint),
                                                                                                      true));

            ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(Coord1OriginPoint,
                                                                                                      Coord1Ellipse.CenterPoint,
                                                                                                      SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1Ellipse.CenterPoint)));

            // The supplementary angle is dimensioned from the major-axis direction to the negative
            // X axis, both converted to coordinate system 1.
            ParameterList[E_ParameterType.SupplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1Ellipse.CenterPoint,
                                                                                                      CoordinateC2toC1(oAngle.DirectionCosine()),
                                                                                                      CoordinateC2toC1(SerializableVector2d.Vector2dXAxisMinus())));

            // The order of the two vectors depends on the sign of the major direction's X
            // component: when it is positive, the arc runs from the major direction to the Z axis;
            // otherwise it runs from the Z axis to the major direction.
            if (JudgeConstant.IsGreaterThan(oAngle.DirectionCosine().X, 0) == true)
            {
                ParameterList[E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1Ellipse.CenterPoint,
                                                                                                         CoordinateC2toC1(oAngle.DirectionCosine()),
                                                                                                         CoordinateC2toC1(SerializableVector2d.Vector2dZAxis())));
            }
            else
            {
                ParameterList[E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1Ellipse.CenterPoint,
                                                                                                         CoordinateC2toC1(SerializableVector2d.Vector2dZAxis()),
                                                                                                         CoordinateC2toC1(oAngle.DirectionCosine())));
            }

        }
        #endregion
        #region 描画メソッド
        /// <summary>固有幾何要素の描画</summary>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            // The line width and type come from the shared geometric-figure style, not from this
            // element, so every ellipse element is drawn with the same pen.
            ContAnaLineStyle uoBaseStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;
            obj.DrawFigureEllipse(eLayer, Coord2Ellipse.CenterPoint, Coord2Ellipse.Long, Coord2Ellipse.Short, Coord2Ellipse.Angle,
                oColor, CheckEnumLineWidth.PenWidthPixel(uoBaseStyle.CheckLineWidth.Data), uoBaseStyle.LineType);
        }
        #endregion

        #region 計算要素選択のメソッド
        /// <summary>
        /// Resource key used for this element's group name when calculation elements are selected.
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            get { return "Res_Ellipse"; }
        }
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.Ellipse; }
        }

        /// <summary>固有幾何要素の選択</summary>
        protected override bool GeometricFigureSelection(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // The hit test uses the same pixel pen width as DrawGeometricFigureElement, so the
            // area that can be clicked matches the width of the drawn outline.
            ContAnaLineStyle uoBaseStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;
            if (oElementSelection.IsFigureEllipseSelected(oSearchPoint, Coord2Ellipse, CheckEnumLineWidth.PenWidthPixel(uoBaseStyle.CheckLineWidth.Data)) == true)
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
    #endregion
}
