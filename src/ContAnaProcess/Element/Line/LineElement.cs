/*
 * Holds one measured straight line for contour analysis. The fitted line and its start and end
 * points are stored in the C1 frame as serializable objects. C2 views convert through
 * CoordinateC1toC2 and CoordinateC2toC1 on every read and write. The constructor seeds the
 * recalculation, error band, display and line conditions and the parameter values from a
 * LineDefaultCond, and SaveDefault writes the current settings back into one. A caller passes a
 * fitted line to SetParameter, with deviation statistics and a straightness point for the Average
 * type; it fills each parameter's Actual value, stores the line and endpoints, and builds the
 * dimension drawing info. Drawing and hit-testing then read the stored line or endpoints according
 * to the line type in LineCalcCond.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// LineElementの抽象クラスです。
    /// </summary>
    [Serializable()]
    public abstract class LineElement : CalcElement
    {
        #region CoordinateC1

        /// <!-- 要素の特徴点の座標 -->
        /// <summary>要素の特徴点の座標を取得します。</summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                // The feature point is read from the stored line's GeometricElementPoint, so it
                // follows whatever SerializableCoord1Line holds; SetParameter uses it as the
                // anchor of every dimension drawing it builds after storing the line.
                return SerializableCoord1Line.GeometricElementPoint.Point2d();
            }
        }

        #region SerializableCoordValue

        /// <!-- 線の計測値 -->
        /// <summary>線の計測値</summary>
        /// <value>線の計測値</value>
        /// <returns>線の計測値</returns>
        [System.Xml.Serialization.XmlElement("SerializableCoord1Line")]
        public SerializableLine2d SerializableCoord1Line
        {
            get { return moSerializableCoord1Line; }
            set { moSerializableCoord1Line = value; }
        }
        /// <summary>
        /// Starts as an empty serializable line, so the C1 and C2 accessors, CheckData and Copy
        /// have an object to work on before SetParameter or deserialization fills it.
        /// </summary>
        private SerializableLine2d moSerializableCoord1Line = new SerializableLine2d();

        #endregion

        #region CoordValue

        /// <!-- 線の計測値 -->
        /// <summary>線の計測値</summary>
        /// <value>線の計測値</value>
        /// <returns>線の計測値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord1Line
        {
            get
            {
                // Converts the stored serializable line into a Line2d on each read.
                return SerializableCoord1Line.Line2d();
            }
            set
            {
                // Writes by copying into the existing serializable line rather than replacing it,
                // so the object referenced by SerializableCoord1Line stays the same.
                SerializableCoord1Line.Copy(value);
            }
        }

        #endregion

        /// <!-- 線の計測値 -->
        /// <summary>線の計測値</summary>
        /// <value>線の計測値</value>
        /// <returns>線の計測値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord2Line
        {
            get
            {
                // Converts the base point and the direction from C1 to C2, then rebuilds the
                // direction through Angle2d from the converted vector's angle, so the returned
                // line carries only that angle as its direction.
                return new Line2d(
                    CoordinateC1toC2(Coord1Line.BasePoint),
                    new Angle2d(CoordinateC1toC2(Coord1Line.Direction).Angle()));
            }
            set
            {
                // Converts the C2 base point and direction back to C1 and stores them through
                // Coord1Line, which copies them into the serializable line.
                Coord1Line = new Line2d(
                    CoordinateC2toC1(value.BasePoint),
                    CoordinateC2toC1(value.Direction));
            }
        }

        #region SerializableCoordValue

        /// <!-- 線の始点の座標値 -->
        /// <summary>線の始点の座標値</summary>
        /// <value>線の始点の座標値</value>
        /// <returns>線の始点の座標値</returns>
        [System.Xml.Serialization.XmlElement("SerializableCoord1StartPoint")]
        public SerializablePoint2d SerializableCoord1StartPoint
        {
            get { return moSerializableCoord1StartPoint; }
            set { moSerializableCoord1StartPoint = value; }
        }
        /// <summary>
        /// Starts as an empty point, as the line field above does, so the accessors have an object
        /// before the first SetParameter call.
        /// </summary>
        private SerializablePoint2d moSerializableCoord1StartPoint = new SerializablePoint2d();

        #endregion

        #region CoordValue

        /// <!-- 線の始点の座標値 -->
        /// <summary>線の始点の座標値</summary>
        /// <value>線の始点の座標値</value>
        /// <returns>線の始点の座標値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1StartPoint
        {
            get
            {
                return SerializableCoord1StartPoint.Point2d();
            }
            set
            {
                SerializableCoord1StartPoint.Copy(value);
            }
        }

        #endregion

        /// <!-- 線の始点の座標値 -->
        /// <summary>線の始点の座標値</summary>
        /// <value>線の始点の座標値</value>
        /// <returns>線の始点の座標値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2StartPoint
        {
            get
            {
                // Converted from the stored C1 point on every read; no C2 value is kept.
                return CoordinateC1toC2(Coord1StartPoint);
            }
            set
            {
                // Only the C1 point is stored, so a later read recomputes the C2 value from it.
                Coord1StartPoint = CoordinateC2toC1(value);
            }
        }

        #region SerializableCoordValue

        /// <!-- 線の終点の座標値 -->
        /// <summary>線の終点の座標値</summary>
        /// <value>線の終点の座標値</value>
        /// <returns>線の終点の座標値</returns>
        [System.Xml.Serialization.XmlElement("SerializableCoord1EndPoint")]
        public SerializablePoint2d SerializableCoord1EndPoint
        {
            get { return moSerializableCoord1EndPoint; }
            set { moSerializableCoord1EndPoint = value; }
        }
        private SerializablePoint2d moSerializableCoord1EndPoint = new SerializablePoint2d();

        #endregion

        #region CoordValue

        /// <!-- 線の終点の座標値 -->
        /// <summary>線の終点の座標値</summary>
        /// <value>線の終点の座標値</value>
        /// <returns>線の終点の座標値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1EndPoint
        {
            get
            {
                return SerializableCoord1EndPoint.Point2d();
            }
            set
            {
                SerializableCoord1EndPoint.Copy(value);
            }
        }

        #endregion

        /// <!-- 線の終点の座標値 -->
        /// <summary>線の終点の座標値</summary>
        /// <value>線の終点の座標値</value>
        /// <returns>線の終点の座標値</returns>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2EndPoint
        {
            get
            {
                // Uses the same conversion as the start point, applied to the stored C1 end point.
                return CoordinateC1toC2(Coord1EndPoint);
            }
            set
            {
                Coord1EndPoint = CoordinateC2toC1(value);
            }
        }

        #endregion CoordinateC1

        #region LineCalcCond

        /// <!-- 線の計算条件 -->
        /// <summary>線の計算条件</summary>
        /// <value>線の計算条件</value>
        /// <returns>線の計算条件</returns>
        [System.Xml.Serialization.XmlElement("LineCalcCond")]
        public LineCalcCond LineCalcCond { get { return moLineCalcCond; } set { moLineCalcCond = value; } }
        /// <summary>
        /// The XML serializer writes this condition through the public LineCalcCond property, while
        /// NonSerialized keeps the field out of the formatter serialization that the Serializable
        /// attribute enables.
        /// </summary>
        [NonSerialized()]
        private LineCalcCond moLineCalcCond = new LineCalcCond();

        #endregion

        #region CalcCondTreeNode

        /// <!-- 線の計算条件画面のツリーノードを取得する。 -->
        /// <summary>線の計算条件画面のツリーノードを取得する。</summary>
        /// <param name="uRootNode">(o) 条件のツリーノードを格納する。</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // Subclasses supply the panel by overriding LineCalcCondPanel; the base property
            // returns null, so no node is added unless an override provides one.
            CreateCondPanel pLineCondPanel = LineCalcCondPanel;
            if (pLineCondPanel != null)
            {
                // The node holds the panel creator in MakePanel, and ResKey names the resource
                // used for this entry.
                uRootNode.Nodes.Add(new CondAsyncTreeNode() { MakePanel = pLineCondPanel, ResKey = "Res_CalculationCond" });
            }
        }                

        /// <!-- 線の計算条件のパネルを取得する。 -->
        /// <summary>線の計算条件のパネルを取得する。</summary>
        protected virtual CreateCondPanel LineCalcCondPanel
        {
            // Returning null means there is no line calculation panel; override it to add one to
            // the condition tree.
            get { return null; }
        }

        #endregion

        #region CheckData

        /// <!-- チェックデータ -->
        /// <summary>
        /// チェックデータ
        /// </summary>
        public override void CheckData()
        {
            // The base checks run first, then the three stored geometry objects and the line
            // condition.
            base.CheckData();

            //コピー先にチェックさせる。
            SerializableCoord1Line.CheckData();
            SerializableCoord1StartPoint.CheckData();
            SerializableCoord1EndPoint.CheckData();
            LineCalcCond.CheckData();        
        }

        #endregion

        #region Copy

        /// <!-- Copy -->
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oBaseContAnaProcess">(ref) コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException when the source is not a LineElement, so only
            // line elements can be copied into one.
            LineElement uCopy = (LineElement)oBaseContAnaProcess;

            // Copies into the objects this element already holds instead of taking the source's
            // references.
            SerializableCoord1Line.Copy(uCopy.SerializableCoord1Line);
            SerializableCoord1StartPoint.Copy(uCopy.SerializableCoord1StartPoint);
            SerializableCoord1EndPoint.Copy(uCopy.SerializableCoord1EndPoint);           
            LineCalcCond.Copy(uCopy.LineCalcCond);
        }
        #endregion

        #region LineDrawCalcScope

        /// <!-- LineDrawCalcScopeを使用するか -->
        /// <summary>LineDrawCalcScopeを使用するか</summary>
        protected virtual bool UseLineDrawCalcScope
        {
            get
            {
                // False makes SaveDefault keep the LineDrawCalcScope value already saved in the
                // default; a subclass returns true to save its own value instead.
                return false;
            }
        }

        #endregion

        #region Save

        /// <!-- Save -->
        /// <summary>
        /// Save
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Starts from the stored default and overwrites it with this element's settings before
            // saving, so any field not touched below keeps its stored value.
            LineDefaultCond uDefaultCond = LineDefaultCond.NewDefault();

            uDefaultCond.RecalcCond.Copy(RecalcCond);
            uDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            uDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);

            // When this element does not enable calc point display, the default's own CalcPoint
            // flag is read before the bulk copy and written back after it. For example, if the
            // default holds true and this element holds false, the saved default still holds true.
            if (ElementDisplayEnabled.CalcPoint.DisplayFlag == false)
            {
                bool oDisplayFlag = uDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag;
                uDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
                uDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag = oDisplayFlag;
            }
            else
            {
                uDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            }

            // Uses the same keep-and-restore pattern for LineDrawCalcScope when
            // UseLineDrawCalcScope is false.
            if (UseLineDrawCalcScope == false)
            {
                bool oLineDrawCalcScope = uDefaultCond.LineCalcCond.LineDrawCalcScope;
                uDefaultCond.LineCalcCond.Copy(LineCalcCond);
                uDefaultCond.LineCalcCond.LineDrawCalcScope = oLineDrawCalcScope;
            }
            else
            {
                uDefaultCond.LineCalcCond.Copy(LineCalcCond);
            }

            // Only the keys this element registered are copied, so a non-Average element leaves
            // the stored Straightness, ProfileLine, Max, Min and StandardDeviation defaults as
            // they were.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameter in ParameterList)
            {           
                uDefaultCond.ParameterList[oParameter.Key].Copy(oParameter.Value);
            }

            // Persists the merged default.
            uDefaultCond.SaveDefault();
        }

        #endregion

        #region RecalcCondCheck



        /// <!-- 再計算条件を判定する -->
        /// <param name="obj">判定ターゲット</param>
        /// <returns>判定結果</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Returns on a true base result before the cast, so the cast is reached only when the
            // base check returns false.
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }
            // Like Copy, this cast requires the compared object to be a LineElement.
            LineElement uLineObj = (LineElement)obj;

            if (LineCalcCond.RecalcCondCheck(uLineObj.LineCalcCond) == true)
            {
                return true;
            }

            return false;
        }

        #endregion

        /// <!-- LineElement -->
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected LineElement(E_LineParameterType eType)
        {
            // Every new element starts from the stored defaults. The lookups below rely on the
            // default's ParameterList holding all twelve keys, including the five that only
            // Average registers.
            LineDefaultCond uDefaultCond = LineDefaultCond.NewDefault();

            RecalcCond.Copy(uDefaultCond.RecalcCond);
            ErrorBandCond.Copy(uDefaultCond.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(uDefaultCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(uDefaultCond.DisplayCondArray);
            LineCalcCond.Copy(uDefaultCond.LineCalcCond);

            // Each parameter type has its own ParameterValue subclass; each instance is created
            // here and then filled from the matching default entry.
            ParameterValue uParameterValueX = new ValueX();
            ParameterValue uParameterValueZ = new ValueZ();
            ParameterValue uParameterValueLineAngle = new ValueLineAngle();
            ParameterValue uParameterValueStraightness = new ValueStraightness();
            ParameterValue uParameterValueProfileLine = new ValueProfileLine();
            ParameterValue uParameterValueMax = new ValueMax();
            ParameterValue uParameterValueMin = new ValueMin();
            ParameterValue uParameterValueStandardDeviation = new ValueStandardDeviation();
            ParameterValue uParameterValueA = new ValueA();
            ParameterValue uParameterValueR = new ValueR();
            ParameterValue uParameterValueComplementaryAngle = new ValueComplementaryAngle();
            ParameterValue uParameterValueSupplementaryAngle = new ValueSupplementaryAngle();

            uParameterValueX.Copy(uDefaultCond.ParameterList[E_ParameterType.X]);
            uParameterValueZ.Copy(uDefaultCond.ParameterList[E_ParameterType.Z]);
            uParameterValueLineAngle.Copy(uDefaultCond.ParameterList[E_ParameterType.LineAngle]);
            uParameterValueStraightness.Copy(uDefaultCond.ParameterList[E_ParameterType.Straightness]);
            uParameterValueProfileLine.Copy(uDefaultCond.ParameterList[E_ParameterType.ProfileLine]);
            uParameterValueMax.Copy(uDefaultCond.ParameterList[E_ParameterType.Max]);
            uParameterValueMin.Copy(uDefaultCond.ParameterList[E_ParameterType.Min]);
            uParameterValueStandardDeviation.Copy(uDefaultCond.ParameterList[E_ParameterType.StandardDeviation]);
            uParameterValueA.Copy(uDefaultCond.ParameterList[E_ParameterType.A]);
            uParameterValueR.Copy(uDefaultCond.ParameterList[E_ParameterType.R]);
            uParameterValueComplementaryAngle.Copy(uDefaultCond.ParameterList[E_ParameterType.ComplementaryAngle]);
            uParameterValueSupplementaryAngle.Copy(uDefaultCond.ParameterList[E_ParameterType.SupplementaryAngle]);

            ParameterList.Add(E_ParameterType.X, uParameterValueX);
            ParameterList.Add(E_ParameterType.Z, uParameterValueZ);
            ParameterList.Add(E_ParameterType.LineAngle, uParameterValueLineAngle);
            // Only the Average type registers Straightness, ProfileLine, Max, Min and
            // StandardDeviation. The overload that takes a deviation indexes all five, so calling
            // it on another type throws KeyNotFoundException. The instances above are created for
            // every type, but only the added ones are kept.
            if (eType == E_LineParameterType.Average)
            {
                ParameterList.Add(E_ParameterType.Straightness, uParameterValueStraightness);
                ParameterList.Add(E_ParameterType.ProfileLine, uParameterValueProfileLine);
                ParameterList.Add(E_ParameterType.Max, uParameterValueMax);
                ParameterList.Add(E_ParameterType.Min, uParameterValueMin);
                ParameterList.Add(E_ParameterType.StandardDeviation, uParameterValueStandardDeviation);
            }
            // These four are registered for every line type, after the optional Average group.
            ParameterList.Add(E_ParameterType.A, uParameterValueA);
            ParameterList.Add(E_ParameterType.R, uParameterValueR);
            ParameterList.Add(E_ParameterType.ComplementaryAngle, uParameterValueComplementaryAngle);
            ParameterList.Add(E_ParameterType.SupplementaryAngle, uParameterValueSupplementaryAngle);
        }

        /// <!-- 直線のパラメータ設定 -->
        /// <summary>
        /// 直線のパラメータ設定
        /// </summary>
        public void SetParameter(SerializableLine2d oLine, Deviation oDeviation, IRPoint2d oStraightnessPoint)
        {
            // Runs the line-only overload first, so LineAngle is already set when it is compared
            // below.
            SetParameter(oLine);

            // Above π/2 the deviation signs are inverted and Max and Min trade places. Example: a
            // deviation Max of 0.3 and Min of −0.1 with a line angle of 2.0 rad give Max 0.1 and
            // Min −0.3.
            if (JudgeConstant.IsGreaterThan(ParameterList[E_ParameterType.LineAngle].Actual, Math.PI / 2d))
            {
                ParameterList[E_ParameterType.Max].Actual = -oDeviation.Min;
                ParameterList[E_ParameterType.Min].Actual = -oDeviation.Max;
            }
            else
            {
                ParameterList[E_ParameterType.Max].Actual = oDeviation.Max;
                ParameterList[E_ParameterType.Min].Actual = oDeviation.Min;
            }
            // Straightness uses the raw deviation range, which the inversion above would leave
            // unchanged: 0.3 − (−0.1) = 0.4.
            ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;
            ParameterList[E_ParameterType.Straightness].Actual = oDeviation.Max - oDeviation.Min;
            // ProfileLine is twice the larger magnitude; with Max 0.3 and Min −0.1 it is 0.6. When
            // the magnitudes are equal the Min branch runs and gives the same value.
            if (Math.Abs(oDeviation.Max) > Math.Abs(oDeviation.Min))
            {
                ParameterList[E_ParameterType.ProfileLine].Actual = 2 * Math.Abs(oDeviation.Max);
            }
            else
            {
                ParameterList[E_ParameterType.ProfileLine].Actual = 2 * Math.Abs(oDeviation.Min);
            }

            // oStraightnessPoint arrives in C2 and is converted to C1 before it becomes the fixed
            // dimension position.
            ParameterList[E_ParameterType.Straightness].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawFixedPosition(CoordinateC2toC1(oStraightnessPoint)));

            //共通部分がずれる可能性があるため、DrawInfoのUpdateはしない
            ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(CoordinateC2toC1(oStraightnessPoint)));

        }

        /// <!-- 直線のパラメータ設定 -->
        /// <summary>
        /// 直線のパラメータ設定
        /// </summary>
        public void SetParameter(SerializableLine2d oSerializableLine)
        {
            //座標ラインと同軸にXZ方向DirectionCosineを求める。
            Point2d uOriginPoint = oSerializableLine.GeometricElementPoint.Point2d();
            // The input line is treated as C2. Its feature point and direction cosine form
            // uCoordLine, which is stored later through Coord2Line.
            Line2d uCoordLine = new Line2d(uOriginPoint, oSerializableLine.DirectionCosine);
            

            //直線角度はC1から算出する。
            ParameterList[E_ParameterType.LineAngle].Actual = uCoordLine.Angle.Angle;

            // With AbsoluteFlag set, both derived angles are stored as magnitudes; otherwise the
            // signed values from SupplAngle and ComplAngle are kept.
            if (LineCalcCond.AbsoluteDisplayCond.AbsoluteFlag == true)
            {
                //直線垂直角度は補角より算出する。
                ParameterList[E_ParameterType.SupplementaryAngle].Actual = Math.Abs(uCoordLine.Angle.SupplAngle());
            
                //直線平行角度は余角より算出する。
                ParameterList[E_ParameterType.ComplementaryAngle].Actual = Math.Abs(uCoordLine.Angle.ComplAngle());
            }
            else
            {
                //直線垂直角度は補角より算出する。
                ParameterList[E_ParameterType.SupplementaryAngle].Actual = uCoordLine.Angle.SupplAngle();
            
                //直線平行角度は余角より算出する。
                ParameterList[E_ParameterType.ComplementaryAngle].Actual = uCoordLine.Angle.ComplAngle();
            }
            

            // Stored before the drawing info below, which reads Coord1GeometricElementPoint from
            // the stored line.
            Coord2Line = uCoordLine;

            // The endpoints also arrive in C2, and the setters convert them to C1.
            Coord2StartPoint = oSerializableLine.StartPoint.Point2d();
            Coord2EndPoint = oSerializableLine.EndPoint.Point2d();

            //寸評計算条件からXZ方向、角度方向DirectionCosineを求める。
            ParameterList[E_ParameterType.X].Actual = uOriginPoint.X;
            ParameterList[E_ParameterType.Z].Actual = uOriginPoint.Z;
            // A and R come from the feature point's own A and R members, not from the line
            // direction.
            ParameterList[E_ParameterType.A].Actual = uOriginPoint.A;
            ParameterList[E_ParameterType.R].Actual = uOriginPoint.R;
            // The dimension drawings take C1 values: the origin, the feature point and the axis
            // cosines supplied by the base element.
            ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(
                Coord1OriginPoint, Coord1GeometricElementPoint, Coord1XAxisCosine));
            ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(
                Coord1OriginPoint, Coord1GeometricElementPoint, Coord1ZAxisCosine));
            // The second arm of the A angle runs from the origin to the feature point and is built
            // with CreateErrorZeroVector2d; the same vector sets the R distance below.
            ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(
                Coord1OriginPoint, Coord1XAxisCosine, SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1GeometricElementPoint), true));
            ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(
                Coord1OriginPoint, Coord1GeometricElementPoint, SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1GeometricElementPoint)));

            //直線角度方向寸評計算
            Vector2d uVectorDitection = (Vector2d)Coord2Line.Direction;
            // The direction is normalized and flipped when its Z is negative by JudgeConstant's
            // test, so the angle drawings below get a Z that is not negative. For example, (3, −4)
            // normalizes to (0.6, −0.8) and flips to (−0.6, 0.8).
            uVectorDitection.Normalize();

            //Zが負の場合は符号反転
            if (JudgeConstant.IsLessThanZero(uVectorDitection.Z) == true)
            {
                uVectorDitection.Negate();
            }

            //直線角度
            ParameterList[E_ParameterType.LineAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(
                Coord1GeometricElementPoint, Coord1XAxisCosine, CoordinateC2toC1(uVectorDitection)));

            //直線垂直角度
            ParameterList[E_ParameterType.SupplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(
                Coord1GeometricElementPoint, CoordinateC2toC1(uVectorDitection), CoordinateC2toC1(SerializableVector2d.Vector2dXAxisMinus())));

            // The branch tests the unflipped Coord2Line direction. When its X is above zero, the
            // arc runs from the line to the Z axis; otherwise the two arms are passed in the
            // opposite order.
            if (JudgeConstant.IsGreaterThan(Coord2Line.Direction.X, 0d) == true)
            {
                //直線平行角度
                ParameterList[E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(
                    Coord1GeometricElementPoint, CoordinateC2toC1(uVectorDitection), CoordinateC2toC1(SerializableVector2d.Vector2dZAxis())));
            }
            else
            {
                ParameterList[E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(
                    Coord1GeometricElementPoint, CoordinateC2toC1(SerializableVector2d.Vector2dZAxis()), CoordinateC2toC1(uVectorDitection)));
            }        
        }

        #region Draw

        /// <!-- Draw -->
        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="obj">(ref) TargetObject</param>
        /// <param name="eLayer">(ref) 描画するレイヤTarget</param>
        /// <param name="oColor">(ref) このパラメータの色</param>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
        {
            // Line width and line type come from the shared geometric figure style in
            // ContAnaManager, not from this element.
            ContAnaLineStyle uContAnaLineStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;

            // An infinite line is drawn from its base point and angle, and a segment from its C2
            // endpoints; any other type draws nothing.
            if (LineCalcCond.LineGeometricCond.Type == LineGeometricCond.E_LineType.InfiniteLine)
            {
                obj.DrawFigureInfiniteLine(eLayer, Coord2Line.BasePoint, Coord2Line.Angle, oColor,
                                   CheckEnumLineWidth.PenWidthPixel(uContAnaLineStyle.CheckLineWidth.Data), uContAnaLineStyle.LineType);
            }
            else if (LineCalcCond.LineGeometricCond.Type == LineGeometricCond.E_LineType.LineSegment)
            {
                obj.DrawFigureLine(eLayer, Coord2StartPoint, Coord2EndPoint, oColor,
                                     CheckEnumLineWidth.PenWidthPixel(uContAnaLineStyle.CheckLineWidth.Data), uContAnaLineStyle.LineType, ArrowCup.None);
            }
        }

        #endregion

        #region Select

        /// <!-- Select -->
        /// <summary>
        /// Select
        /// </summary>
        /// <param name="oElementSelection">(ref) 要素判定クラス</param>
        /// <param name="oSearchPoint">(ref) 検索座標</param>
        /// <returns>選択判定結果</returns>
        protected override bool GeometricFigureSelection(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            ContAnaLineStyle uContAnaLineStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;

            // Only LineSegment is hit-tested against the endpoints; every other type, InfiniteLine
            // included, is tested as an infinite line through Coord2Line.
            if (LineCalcCond.LineGeometricCond.Type.Equals(LineGeometricCond.E_LineType.LineSegment))
            {
                // The hit test gets the same pixel pen width that drawing uses.
                return oElementSelection.IsFigureLineSelected(oSearchPoint, Coord2StartPoint, Coord2EndPoint,
                                                              CheckEnumLineWidth.PenWidthPixel(uContAnaLineStyle.CheckLineWidth.Data));
            }
            return oElementSelection.IsFigureInfiniteLineSelected(oSearchPoint, Coord2Line,
                                                                  CheckEnumLineWidth.PenWidthPixel(uContAnaLineStyle.CheckLineWidth.Data));            
        }

        #endregion

        /// <!-- 定義済名称 -->
        /// <summary>定義済名称</summary>
        public override string ReskeyContAnaGroupName
        {
            // Resource key for the group's display name.
            get { return "Res_StraightLine"; }
        }

        /// <!-- 要素のリコールルール -->
        /// <summary>
        /// 要素のリコールルール
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            // Places this element in the Line recall category.
            get { return E_ElementRecallType.Line; }
        }
        
    }
}
