/*
 * Abstract base for point-type contour analysis elements. It stores one point in coordinate system
 * 1 through a serializable point and derives the coordinate-system-2 view through the form's
 * coordinate info. The constructor fills the parameter list from the saved point defaults, and the
 * point type decides which parameters are added. The SetParameter overloads write measured X, Z,
 * A, R and related values, set Coord2Point, and then build dimension-line drawing info from the
 * stored point. CheckData, Copy, SaveDefault and RecalcCondCheck each run the base class step
 * first and then handle the point-specific parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Calc2d.Calc.Circle;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    /// <summary>
    /// Point elements expose the stored coordinate-1 point as their geometric element point, and
    /// that point is the base for every dimension line built here.
    /// </summary>
    [Serializable]
    public abstract class PointElement : CalcElement
    {
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint { get { return Coord1Point; } }

        /// <summary>
        /// The only stored form of the point; Coord1Point and Coord2Point are views computed from
        /// it.
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1Point")]
        public SerializablePoint2d SerializableCoord1Point { get { return moSerializableCoord1Point; } set { moSerializableCoord1Point = value; } }
        /// <summary>
        /// The setter passes the value to Copy on the existing serializable object instead of
        /// replacing that object.
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord1Point { get { return SerializableCoord1Point.Point2d(); } set { SerializableCoord1Point.Copy(value); } }
        [XmlIgnore]
        public IRPoint2d Coord2Point {
            // Not stored: each get converts the current Coord1Point through
            // BelongFormCoordinateInfo, so it follows any later change to coordinate 1 or to the
            // form's coordinate info.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1Point); }
            // Assigning a coordinate-2 point converts it back and stores it as Coord1Point.
            set { Coord1Point = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }

        /// <summary>
        /// Initialized so that the Coord1Point accessors have an object to read from and copy into
        /// from construction on.
        /// </summary>
        SerializablePoint2d moSerializableCoord1Point = new SerializablePoint2d();

        [XmlElement(ElementName = "PointCalcCond")] // vs2010のバグを解決するために必要 (多分、VS2008では不要)
        public PointCalcCond PointCalcCond { get { return moPointCalcCond; } set { moPointCalcCond = value; } }

        /// <summary>
        /// NonSerialized only affects runtime binary serialization; XmlSerializer still reads and
        /// writes the condition through the public PointCalcCond property.
        /// </summary>
        [NonSerialized]
        private PointCalcCond moPointCalcCond = new PointCalcCond();


        /// <summary>
        /// eType decides which parameters the element gets. X, Z, A and R are added for every type.
        /// Average adds Parallelism and StandardDeviation, MaxMin adds PP, and AngleContactPoint
        /// adds AngleContactPoint.
        /// </summary>
        protected PointElement(E_PointParameterType eType)
        {
            // Starts from the saved defaults, so a new element inherits whatever SaveDefault last
            // stored.
            PointDefaultCond oElm = PointDefaultCond.NewDefault();
            RecalcCond.Copy(oElm.RecalcCond);
            DisplayCondFrmElementCond.Copy(oElm.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oElm.DisplayCondArray);
            ErrorBandCond.Copy(oElm.ErrorBandCond);
            PointCalcCond.Copy(oElm.PointCalcCond);

            // All eight value objects are created and filled from the defaults, but only those
            // that match eType are added below.
            ValueX oVX = new ValueX();
            ValueZ oVZ = new ValueZ();
            ValuePP oVPP = new ValuePP();
            ValueParallelism oVPara = new ValueParallelism();
            ValueStandardDeviation oVSD = new ValueStandardDeviation();
            ValueAngleContactPoint oVACP = new ValueAngleContactPoint();
            ValueA oVA = new ValueA();
            ValueR oVR = new ValueR();

            oVX.Copy(oElm.ParameterList[E_ParameterType.X]);
            oVZ.Copy(oElm.ParameterList[E_ParameterType.Z]);
            oVPP.Copy(oElm.ParameterList[E_ParameterType.PP]);
            oVPara.Copy(oElm.ParameterList[E_ParameterType.Parallelism]);
            oVSD.Copy(oElm.ParameterList[E_ParameterType.StandardDeviation]);
            oVACP.Copy(oElm.ParameterList[E_ParameterType.AngleContactPoint]);
            oVA.Copy(oElm.ParameterList[E_ParameterType.A]);
            oVR.Copy(oElm.ParameterList[E_ParameterType.R]);

            ParameterList.Add(E_ParameterType.X, oVX);
            ParameterList.Add(E_ParameterType.Z, oVZ);

            if (eType.Equals(E_PointParameterType.Average))
            {
                ParameterList.Add(E_ParameterType.Parallelism, oVPara);
                ParameterList.Add(E_ParameterType.StandardDeviation, oVSD);
            }
            else if (eType.Equals(E_PointParameterType.MaxMin))
            {
                ParameterList.Add(E_ParameterType.PP, oVPP);
            }

            // This is a separate if, not part of the else-if chain, so an AngleContactPoint
            // element gets neither the Average nor the MaxMin parameters.
            if (eType == E_PointParameterType.AngleContactPoint)
            {
                ParameterList.Add(E_ParameterType.AngleContactPoint, oVACP);
            }

            ParameterList.Add(E_ParameterType.A, oVA);
            ParameterList.Add(E_ParameterType.R, oVR);
        }





        /// <summary>
        /// Adds the calculation-condition node only when a subclass supplies a panel; otherwise the
        /// tree gets no node here.
        /// </summary>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CreateCondPanel oPanel = PointCalcCondPanel;
            if (oPanel != null)
            {
                CondAsyncTreeNode oNode = new CondAsyncTreeNode();
                oNode.MakePanel = oPanel;
                oNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oNode);
            }
        }

        /// <summary>
        /// Subclasses with editable calculation conditions override this to return their panel
        /// factory.
        /// </summary>
        protected virtual CreateCondPanel PointCalcCondPanel { get { return null; } }


        public override void CheckData()
        {
            // The base checks run first, then the stored point and the point calculation
            // conditions.
            base.CheckData();
            this.SerializableCoord1Point.CheckData();
            this.PointCalcCond.CheckData();
        }


        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast throws InvalidCastException when the source is not a PointElement.
            PointElement oPointElement = (PointElement)oBaseContAnaProcess;
            this.SerializableCoord1Point.Copy(oPointElement.SerializableCoord1Point);
            this.PointCalcCond.Copy(oPointElement.PointCalcCond);
        }


        /// <summary>
        /// Writes this element's current settings back as the defaults that later constructors
        /// read.
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            PointDefaultCond oCD = PointDefaultCond.NewDefault();
            oCD.RecalcCond.Copy(this.RecalcCond);
            oCD.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            if (ElementDisplayEnabled.CalcPoint.DisplayFlag)
            {
                oCD.DisplayCondArray.Copy(this.DisplayCondArray);
            }
            else
            {
                // While CalcPoint display is disabled for elements, the stored CalcPoint flag is
                // kept. For example, a saved flag of true stays true even if this element's array
                // holds false.
                bool tFlag = oCD.DisplayCondArray.CalcPoint.DisplayFlag;
                oCD.DisplayCondArray.Copy(this.DisplayCondArray);
                oCD.DisplayCondArray.CalcPoint.DisplayFlag = tFlag;
            }
            oCD.ErrorBandCond.Copy(this.ErrorBandCond);

            oCD.PointCalcCond.Copy(this.PointCalcCond);
            // Only the keys this element has are overwritten; defaults for parameters of other
            // point types keep their saved values.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oPair in this.ParameterList)
            {
                oCD.ParameterList[oPair.Key].Copy(oPair.Value);
            }

            oCD.SaveDefault();
        }


        /// <summary>
        /// CalcCondTreeNode前に実行されるメソッド
        /// </summary>
        /// <param name="obj">編集前(保存時)の計算条件</param>
        /// <returns>falseなら追加、変更後で調査し、trueならokボタン押下後ツリービュー表示前(前回の条件)で調査</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // A true result from the base check takes precedence; false is returned only when both
            // the base and PointCalcCond checks return false.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            PointElement oPointElement = (PointElement)obj;
            if (this.PointCalcCond.RecalcCondCheck(oPointElement.PointCalcCond))
            {
                return true;
            }

            return false;
        }










        /// <summary>
        /// Parallelism is the spread of the deviation. For example, Max 0.03 and Min -0.01 give
        /// 0.04.
        /// </summary>
        public void SetParameter(IRPoint2d oPoint, Deviation oDeviation, E_PointParameterType eType)
        {
            SetParameter(oPoint);
            if (eType.Equals(E_PointParameterType.Average))
            {
                ParameterList[E_ParameterType.Parallelism].Actual = oDeviation.Max - oDeviation.Min;
                ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;
            }
            // The Parallelism dimension is drawn at a fixed position on the stored point.
            ParameterList[E_ParameterType.Parallelism].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawFixedPosition(Coord1GeometricElementPoint));
        }


        /// <summary>
        /// With MaxMin the PP value is stored as given, and its dimension is placed at the stored
        /// point.
        /// </summary>
        public void SetParameter(IRPoint2d oPoint, double dPPValue, E_PointParameterType eType)
        {
            SetParameter(oPoint);
            if (eType.Equals(E_PointParameterType.MaxMin))
            {
                ParameterList[E_ParameterType.PP].Actual = dPPValue;
            }
            ParameterList[E_ParameterType.PP].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawFixedPosition(Coord1GeometricElementPoint));
        }


        /// <summary>
        /// X, Z, A and R come straight from the point's own properties. The point is taken as a
        /// coordinate-2 value, and the dimension lines are based at the coordinate-1 origin.
        /// </summary>
        public void SetParameter(IRPoint2d oPoint)
        {
            ParameterList[E_ParameterType.X].Actual = oPoint.X;
            ParameterList[E_ParameterType.Z].Actual = oPoint.Z;
            ParameterList[E_ParameterType.A].Actual = oPoint.A;
            ParameterList[E_ParameterType.R].Actual = oPoint.R;

            // Must come before SetDimensionLine, which reads the stored point through
            // Coord1GeometricElementPoint.
            Coord2Point = oPoint;

            SetDimensionLine(Coord1OriginPoint);
        }


        /// <summary>
        /// Values are relative to oTargetPoint. For example, a point at (5, 3) with a target at (2,
        /// -1) gives X 3 and Z 4, A is the angle of that difference vector, and R is
        /// oPoint.Distance(oTargetPoint).
        /// </summary>
        public void SetParameter(IRPoint2d oPoint, IRAngle2d oAngle, IRPoint2d oTargetPoint)
        {
            ParameterList[E_ParameterType.X].Actual = (double)(oPoint.X - oTargetPoint.X);
            ParameterList[E_ParameterType.Z].Actual = (double)(oPoint.Z - oTargetPoint.Z);
            Point2d oRtoDP = new Point2d((double)(oPoint.X - oTargetPoint.X), (double)(oPoint.Z - oTargetPoint.Z));
            ParameterList[E_ParameterType.A].Actual = oRtoDP.A;
            ParameterList[E_ParameterType.R].Actual = (double)oPoint.Distance(oTargetPoint);

            Coord2Point = oPoint;

            // Here the dimension lines start at the target, converted into coordinate 1, instead
            // of at the origin.
            SetDimensionLine(CoordinateC2toC1(oTargetPoint));

            //真下、真上から計測したものも同じように表記する。
            ParameterList[E_ParameterType.AngleContactPoint].Actual = oAngle.Angle;

            // The reference line for the contact angle is the coordinate-2 Z-axis direction,
            // flipped in Z when the relative Z is below zero. This way points measured from
            // directly below and from directly above are shown the same way.
            Vector2d oAngleLine = (Vector2d)Coord2ZAxisCosine;
            if (JudgeConstant.IsLessThanZero((double)ParameterList[E_ParameterType.Z].Actual))
            {
                oAngleLine.Z *= -1;
            }

            // When relative X and Z have the same sign, the angle is drawn from the
            // target-to-point vector to the reference line. Otherwise, including when either value
            // is judged neither below nor above zero, the order of the two vectors is swapped.
            if ((JudgeConstant.IsLessThanZero((double)ParameterList[E_ParameterType.X].Actual) &&
                    JudgeConstant.IsLessThanZero((double)ParameterList[E_ParameterType.Z].Actual)) ||
                (JudgeConstant.IsGreaterThanZero((double)ParameterList[E_ParameterType.X].Actual) &&
                    JudgeConstant.IsGreaterThanZero((double)ParameterList[E_ParameterType.Z].Actual)))
            {
                ParameterList[E_ParameterType.AngleContactPoint].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(
                        (IRPoint2d)CoordinateC2toC1(oTargetPoint),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oTargetPoint, oPoint)),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)oAngleLine)));
            }
            else
            {
                ParameterList[E_ParameterType.AngleContactPoint].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(
                        (IRPoint2d)CoordinateC2toC1(oTargetPoint),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)oAngleLine),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oTargetPoint, oPoint))));
            }
        }

        /// <summary>
        /// Same value setting as the overload above, but the caller supplies the side and the axis
        /// for the reference line.
        /// </summary>
        public void SetParameter(IRPoint2d oPoint, IRAngle2d oAngle, IRPoint2d oTargetPoint, bool tLeft, IRTuple2d oXAxisVector)
        {
            ParameterList[E_ParameterType.X].Actual = (double)(oPoint.X - oTargetPoint.X);
            ParameterList[E_ParameterType.Z].Actual = (double)(oPoint.Z - oTargetPoint.Z);
            Point2d oRtoDP = new Point2d((double)(oPoint.X - oTargetPoint.X), (double)(oPoint.Z - oTargetPoint.Z));
            ParameterList[E_ParameterType.A].Actual = oRtoDP.A;
            ParameterList[E_ParameterType.R].Actual = (double)oPoint.Distance(oTargetPoint);

            Coord2Point = oPoint;

            SetDimensionLine(CoordinateC2toC1(oTargetPoint));

            ParameterList[E_ParameterType.AngleContactPoint].Actual = oAngle.Angle;

            // The reference line is built from oXAxisVector as (Z, -X) in constructor argument
            // order; for example, X 1 and Z 0 give the arguments (0, -1).
            Vector2d oAngleLine = new Vector2d(oXAxisVector.Z * 1, oXAxisVector.X * (-1));

            // tLeft, rather than the signs of X and Z, chooses the order of the vectors in the
            // angle dimension.
            if (tLeft)
            {
                ParameterList[E_ParameterType.AngleContactPoint].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(
                        (IRPoint2d)CoordinateC2toC1(oTargetPoint),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oTargetPoint, oPoint)),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)oAngleLine)));
            }
            else
            {
                ParameterList[E_ParameterType.AngleContactPoint].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(
                        (IRPoint2d)CoordinateC2toC1(oTargetPoint),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)oAngleLine),
                        (IRVector2d)CoordinateC2toC1((IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oTargetPoint, oPoint))));
            }
        }


        /// <summary>
        /// Rebuilds the X, Z, A and R dimension lines from oBasePoint to the stored coordinate-1
        /// point, using the coordinate-1 axis directions.
        /// </summary>
        private void SetDimensionLine(IRPoint2d oBasePoint)
        {
            ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(oBasePoint, Coord1GeometricElementPoint, Coord1XAxisCosine));
            ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(oBasePoint, Coord1GeometricElementPoint, Coord1ZAxisCosine));
            // The angle is measured from the coordinate-1 X-axis direction to the vector from the
            // base to the point.
            ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(oBasePoint, Coord1XAxisCosine, SerializableVector2d.CreateErrorZeroVector2d(oBasePoint, Coord1GeometricElementPoint), true));
            ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(oBasePoint, Coord1GeometricElementPoint, SerializableVector2d.CreateErrorZeroVector2d(oBasePoint, Coord1GeometricElementPoint)));
        }


        public override string ReskeyContAnaGroupName { get { return "Res_Point"; } }
        public override E_ElementRecallType ElementRecallType { get { return E_ElementRecallType.Point; } }
    }
}
