/*
 * Represents a circle feature of a contour analysis and keeps its measured values. The circle is
 * stored once, in coordinate system 1, inside a serializable wrapper. Coord2Circle converts its
 * center to and from coordinate system 2 on each access. The constructor seeds the conditions and
 * the ParameterList entries from the saved circle defaults, and SaveDefault writes them back. The
 * SetParameter overloads take a fitted circle, and optionally its radial deviation. They write the
 * actual values into ParameterList, store the circle and rebuild the dimension-line drawings that
 * the result view uses. Drawing and hit-testing both read Coord2Circle.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
	[Serializable]
	public abstract class CircleElement : CalcElement
	{
		[System.Xml.Serialization.XmlIgnore]
		public override IRPoint2d Coord1GeometricElementPoint
		{
			// The element's reference point is the circle center in coordinate system 1.
			get { return Coord1Circle.CenterPoint; }
		}

		[System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1Circle")]
		public SerializableCircle2d SerializableCoord1Circle
		{
			get { return moSerializableCoord1Circle;}
			set { moSerializableCoord1Circle = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public IRCircle2d Coord1Circle
		{
			// The getter builds a circle from the wrapper on every read. The setter writes through
			// the existing wrapper instead of replacing it, so the object serialized as
			// SerializableCoord1Circle stays in place.
			get{return SerializableCoord1Circle.Circle2d();}
			set { SerializableCoord1Circle.Copy(value); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public IRCircle2d Coord2Circle
		{
			// Only the center passes through the coordinate conversion with
			// BelongFormCoordinateInfo; the radius is used unchanged. The setter converts back and
			// stores the result in Coord1Circle, so no separate coordinate-2 circle is ever held.
			get{return new Circle2d(Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1Circle.CenterPoint), Coord1Circle.Radius);}
			set{Coord1Circle = new Circle2d(Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value.CenterPoint), value.Radius);}
		}

		[System.Xml.Serialization.XmlElement(ElementName = "CircleCalcCond")]
		public CircleCalcCond CircleCalcCond
		{
			get { return moCircleCalcCond; }
			set { moCircleCalcCond = value; }
		}

		#region 共用

		/// <summary>
		/// The calculation-condition node is added only when a subclass supplies a panel. With the
		/// base CircleCalcCondPanel returning null, the tree gets no such node.
		/// </summary>
		protected override void CalcCondTreeNode(CondTreeNode uRootNode)
		{
			CreateCondPanel uCalcCondPanel = CircleCalcCondPanel;
			if (uCalcCondPanel != null)
			{
				CondAsyncTreeNode uCalcCondTreeNode = new CondAsyncTreeNode();
				uCalcCondTreeNode.MakePanel = uCalcCondPanel;
				uCalcCondTreeNode.ResKey = "Res_CalculationCond";
				uRootNode.Nodes.Add(uCalcCondTreeNode);
			}
		}

		protected virtual CreateCondPanel CircleCalcCondPanel
		{
			get { return null; }
		}

		public override void CheckData()
		{
			base.CheckData();
			
			SerializableCoord1Circle.CheckData();
			CircleCalcCond.CheckData();
		}

		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			// The argument must be a CircleElement, or the cast throws InvalidCastException. The
			// base part is copied first, then the circle and its calculation condition.
			CircleElement uCircleElement = (CircleElement)oBaseContAnaProcess;
			SerializableCoord1Circle.Copy(uCircleElement.SerializableCoord1Circle);
			CircleCalcCond.Copy(uCircleElement.CircleCalcCond);
		}

		public override void SaveDefault()
		{
			base.SaveDefault();

			CircleDefaultCond uCircleDefaultCond = CircleDefaultCond.NewDefault();
			uCircleDefaultCond.RecalcCond.Copy(RecalcCond);
			uCircleDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
			uCircleDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
			// When the element type does not display a calculation point, the display array is
			// still copied. The default's own CalcPoint flag is restored afterwards, so saving
			// from this element does not overwrite that stored setting.
			if (ElementDisplayEnabled.CalcPoint.DisplayFlag)
			{
				uCircleDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
			}
			else
			{
				//元素顯示設定無點
				bool bDisplayCondPoint = uCircleDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag;
				uCircleDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
				uCircleDefaultCond.DisplayCondArray.CalcPoint.DisplayFlag = bDisplayCondPoint;
			}
			uCircleDefaultCond.CircleCalcCond.Copy(CircleCalcCond);
			// Each key in this element's ParameterList is looked up in the default's list, so the
			// default list must contain every key this element holds.
			foreach (var kvp in ParameterList)
			{
				uCircleDefaultCond.ParameterList[kvp.Key].Copy(kvp.Value);
			}

			uCircleDefaultCond.SaveDefault();
		}

		public override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
			// The result is true as soon as the base check or the circle condition check reports
			// true; the later check is skipped in that case.
			if (base.RecalcCondCheck(obj)) return true;

			CircleElement uCircleElement = (CircleElement)obj;
			if (CircleCalcCond.RecalcCondCheck(uCircleElement.CircleCalcCond))return true;

			return false;
		}
		#endregion

		protected CircleElement(E_CircleParameterType eType)
		{
			// The defaults are copied into the base-class conditions first, then into this class's
			// CircleCalcCond. That field is initialized at declaration, so it already exists when
			// the constructor body runs.
			CircleDefaultCond uCircleDefaultCond = CircleDefaultCond.NewDefault();
			RecalcCond.Copy(uCircleDefaultCond.RecalcCond);
			ErrorBandCond.Copy(uCircleDefaultCond.ErrorBandCond);
			DisplayCondFrmElementCond.Copy(uCircleDefaultCond.DisplayCondFrmElementCond);
			DisplayCondArray.Copy(uCircleDefaultCond.DisplayCondArray);
			CircleCalcCond.Copy(uCircleDefaultCond.CircleCalcCond);

			ValueX uX = new ValueX();
			ValueZ uZ = new ValueZ();
			ValueDiameter uDiameter = new ValueDiameter();
			ValueRadius uRadius = new ValueRadius();
			ValueRoundness uRoundness = new ValueRoundness();
			ValueProfileLine uProfileLine = new ValueProfileLine();
			ValueMaxRadius uMaxRadius = new ValueMaxRadius();
			ValueMinRadius uMinRadius = new ValueMinRadius();
			ValueStandardDeviation uStandardDeviation = new ValueStandardDeviation();
			ValueA uA = new ValueA();
			ValueR uR = new ValueR();

			// All eleven parameter objects are seeded from the defaults, even those that are not
			// added below for non-Average types.
			uX.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.X]);
			uZ.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.Z]);
			uDiameter.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.Diameter]);
			uRadius.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.Radius]);
			uRoundness.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.Roundness]);
			uProfileLine.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.ProfileLine]);
			uMaxRadius.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.MaxRadius]);
			uMinRadius.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.MinRadius]);
			uStandardDeviation.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.StandardDeviation]);
			uA.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.A]);
			uR.Copy(uCircleDefaultCond.ParameterList[E_ParameterType.R]);

			ParameterList.Add(E_ParameterType.X, uX);
			ParameterList.Add(E_ParameterType.Z, uZ);
			ParameterList.Add(E_ParameterType.Diameter, uDiameter);
			ParameterList.Add(E_ParameterType.Radius, uRadius);
			// Average elements get eleven entries. Other types get six: X, Z, Diameter, Radius, A
			// and R. The Roundness, ProfileLine, MaxRadius, MinRadius and StandardDeviation
			// entries therefore exist only for Average.
			if (eType == E_CircleParameterType.Average)
			{
				ParameterList.Add(E_ParameterType.Roundness, uRoundness);
				ParameterList.Add(E_ParameterType.ProfileLine, uProfileLine);
				ParameterList.Add(E_ParameterType.MaxRadius, uMaxRadius);
				ParameterList.Add(E_ParameterType.MinRadius, uMinRadius);
				ParameterList.Add(E_ParameterType.StandardDeviation, uStandardDeviation);
			}
			ParameterList.Add(E_ParameterType.A, uA);
			ParameterList.Add(E_ParameterType.R, uR);
		}

		public void SetParameter(Circle2d oCircle,Calc2d.Calc.StandardDeviation.Deviation oDeviation)
		{
			// The single-circle overload runs first. It fills X, Z, Radius, Diameter, A and R,
			// stores the circle and builds their dimension lines from Coord1OriginPoint. This
			// overload then indexes the deviation entries, which exist only for elements built
			// with Average.
			SetParameter((IRCircle2d)oCircle);
			
			// ProfileLine is twice the larger absolute gap between the fitted radius and the
			// extreme radii. For radius 10, Max 10.03 and Min 9.98, the gaps are 0.03 and 0.02, so
			// ProfileLine is 0.06 and Roundness is 0.05. On a tie the else branch gives the same
			// value.
			double dMaxDiff = Math.Abs(oDeviation.Max - oCircle.Radius);
			double dMinDiff = Math.Abs(oDeviation.Min - oCircle.Radius);

			if (dMaxDiff > dMinDiff)
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMaxDiff;
			}
			else
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMinDiff;
			}

			ParameterList[E_ParameterType.Roundness].Actual = oDeviation.Max - oDeviation.Min;
			ParameterList[E_ParameterType.MaxRadius].Actual = oDeviation.Max;
			ParameterList[E_ParameterType.MinRadius].Actual = oDeviation.Min;
			ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;

			// The circle is stored before the drawings are created, because each drawing is built
			// from Coord1Circle, which is derived from the stored value.
			Coord2Circle = oCircle;
			ParameterList[E_ParameterType.Roundness].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRoundness(Coord1Circle));
			ParameterList[E_ParameterType.Radius].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRadius(Coord1Circle));
			ParameterList[E_ParameterType.Diameter].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDiameter(Coord1Circle));
			ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(Coord1Circle));

			#region 依量測條件調整顯示圓位置

			// The radius of the caller's Circle2d is overwritten here. Max inscribed takes Min,
			// min circumscribed takes Max, and other types keep the fitted radius. The parameter
			// values and the dimension drawings above stay based on the fitted radius; only the
			// stored, displayed circle changes. For example, a fit of 10 with Min 9.98 is stored
			// as 9.98.
			switch (CircleCalcCond.CircleGeometricCond.Type)
			{
				case CircleGeometricCond.E_CircleType.MaxInscribedCircle: oCircle.Radius = oDeviation.Min; break;
				case CircleGeometricCond.E_CircleType.MinCircumscribedCircle: oCircle.Radius = oDeviation.Max; break;
			}
			Coord2Circle = oCircle;
			#endregion
		}

		/// <summary>
		/// This works like the overload above, but the circle type that adjusts the stored radius
		/// comes from the pitch calculation condition instead of this element's CircleCalcCond.
		/// </summary>
		public void SetParameter(Circle2d oCircle, Calc2d.Calc.StandardDeviation.Deviation oDeviation, Element.ArrayElement.Pitch.CircleCenterPitch.CircleCenterPitchCalcCond oCircleCenterPitchCalcCond)
		{
			SetParameter((IRCircle2d)oCircle);

			ParameterList[E_ParameterType.Roundness].Actual = oDeviation.Max - oDeviation.Min;
			ParameterList[E_ParameterType.MaxRadius].Actual = oDeviation.Max;
			ParameterList[E_ParameterType.MinRadius].Actual = oDeviation.Min;
			ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;

			double dMaxDiff = Math.Abs(oDeviation.Max - oCircle.Radius);
			double dMinDiff = Math.Abs(oDeviation.Min - oCircle.Radius);

			if (dMaxDiff > dMinDiff)
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMaxDiff;
			}
			else
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMinDiff;
			}

			Coord2Circle = oCircle;
			ParameterList[E_ParameterType.Roundness].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRoundness(Coord1Circle));
			ParameterList[E_ParameterType.Radius].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRadius(Coord1Circle));
			ParameterList[E_ParameterType.Diameter].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDiameter(Coord1Circle));
			ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(Coord1Circle));

			#region 依量測條件調整顯示圓位置

			switch (oCircleCenterPitchCalcCond.CircleGeometricCond.Type)
			{
				case CircleGeometricCond.E_CircleType.MaxInscribedCircle: oCircle.Radius = oDeviation.Min; break;
				case CircleGeometricCond.E_CircleType.MinCircumscribedCircle: oCircle.Radius = oDeviation.Max; break;
			}
			Coord2Circle = oCircle;

			#endregion
		}

		public void SetParameter(IRCircle2d oCircle)
		{
			// The values are read directly from the passed circle's center, including its A and R
			// properties. The actuals therefore describe the circle in whatever coordinates the
			// caller used.
			ParameterList[E_ParameterType.X].Actual = oCircle.CenterPoint.X;
			ParameterList[E_ParameterType.Z].Actual = oCircle.CenterPoint.Z;
			ParameterList[E_ParameterType.Radius].Actual = oCircle.Radius;
			ParameterList[E_ParameterType.Diameter].Actual = oCircle.Radius * 2;
			ParameterList[E_ParameterType.A].Actual = oCircle.CenterPoint.A;
			ParameterList[E_ParameterType.R].Actual = oCircle.CenterPoint.R;

			Coord2Circle = oCircle;

			// X, Z, A and R are drawn from the coordinate-1 origin to the stored center.
			SetDimensionLine(Coord1OriginPoint);
		}


		/// <summary>
		/// The position values are measured relative to oTargetPoint. For a center at (5, 3) and a
		/// target at (2, -1), X is 3, Z is 4 and R is 5. A is the angle of that same offset vector.
		/// No circle-type radius adjustment is applied in this overload.
		/// </summary>
		public void SetParameter(Circle2d oCircle, Calc2d.Calc.StandardDeviation.Deviation oDeviation, IRPoint2d oTargetPoint)
		{
			ParameterList[E_ParameterType.X].Actual = oCircle.CenterPoint.X - oTargetPoint.X;
			ParameterList[E_ParameterType.Z].Actual = oCircle.CenterPoint.Z - oTargetPoint.Z;
			ParameterList[E_ParameterType.Radius].Actual = oCircle.Radius;
			ParameterList[E_ParameterType.Diameter].Actual = oCircle.Radius * 2;

			#region 計算A與R數值

			Point2d uPoint2d = new Point2d(oCircle.CenterPoint.X - oTargetPoint.X, oCircle.CenterPoint.Z - oTargetPoint.Z);
			ParameterList[E_ParameterType.A].Actual = uPoint2d.A;

			ParameterList[E_ParameterType.R].Actual = oCircle.CenterPoint.Distance(oTargetPoint);

			#endregion

			Coord2Circle = oCircle;
			
			ParameterList[E_ParameterType.Roundness].Actual = oDeviation.Max - oDeviation.Min;
			ParameterList[E_ParameterType.MaxRadius].Actual = oDeviation.Max;
			ParameterList[E_ParameterType.MinRadius].Actual = oDeviation.Min;
			ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;
			double dMaxDiff = Math.Abs(oDeviation.Max - oCircle.Radius);
			double dMinDiff = Math.Abs(oDeviation.Min - oCircle.Radius);

			if (dMaxDiff > dMinDiff)
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMaxDiff;
			}
			else
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMinDiff;
			}
			
			// The target is taken as a coordinate-2 point and converted, because the dimension
			// drawings use coordinate-1 geometry.
			SetDimensionLine(CoordinateC2toC1(oTargetPoint));

			ParameterList[E_ParameterType.Roundness].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRoundness(Coord1Circle));
			ParameterList[E_ParameterType.Radius].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRadius(Coord1Circle));
			ParameterList[E_ParameterType.Diameter].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDiameter(Coord1Circle));
			ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(Coord1Circle));
		}

		/// <summary>
		/// ProfileLine is recomputed from the stored Radius, MaxRadius and MinRadius actuals, using
		/// the same rule as the SetParameter overloads. It requires the Average entries to be
		/// present.
		/// </summary>
		public void SetProfileLineParameter()
		{
			var uDeviation = new Calc2d.Calc.StandardDeviation.Deviation();
			uDeviation.Max = ParameterList[E_ParameterType.MaxRadius].Actual;
			uDeviation.Min = ParameterList[E_ParameterType.MinRadius].Actual;
			double dRadius = ParameterList[E_ParameterType.Radius].Actual;
			double dMaxDiff = Math.Abs(uDeviation.Max - dRadius);
			double dMinDiff = Math.Abs(uDeviation.Min - dRadius);

			if (dMaxDiff > dMinDiff)
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMaxDiff;
			}
			else
			{
				ParameterList[E_ParameterType.ProfileLine].Actual = 2 * dMinDiff;
			}
			
		}

		private void SetDimensionLine(IRPoint2d oBasePoint)
		{
			// Each drawing spans from oBasePoint to the stored center in coordinate system 1. The
			// A and R drawings also receive the vector between those two points.
			ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(oBasePoint, Coord1Circle.CenterPoint, Coord1XAxisCosine));
			ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(oBasePoint, Coord1Circle.CenterPoint, Coord1ZAxisCosine));
			ParameterList[E_ParameterType.Radius].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRadius(Coord1Circle));
			ParameterList[E_ParameterType.Diameter].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDiameter(Coord1Circle));
			ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(oBasePoint, Coord1XAxisCosine,
                (IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oBasePoint, Coord1Circle.CenterPoint), true));
			ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(oBasePoint, Coord1Circle.CenterPoint,
                (IRVector2d)SerializableVector2d.CreateErrorZeroVector2d(oBasePoint, Coord1Circle.CenterPoint)));
		}

		protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor)
		{
			ContAnaLineStyle uStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;
			// The line width comes from the shared geometric-figure style and is converted to
			// pixels, the same way as in selection.
			obj.DrawFigureCircle(eLayer, Coord2Circle.CenterPoint, Coord2Circle.Radius, oColor, CheckEnumLineWidth.PenWidthPixel(uStyle.CheckLineWidth.Data), uStyle.LineType);
		}

		public override string ReskeyContAnaGroupName
		{
			get { return "Res_Circle"; }
		}

		public override E_ElementRecallType ElementRecallType
		{
			get { return E_ElementRecallType.Circle; }
		}

		#region 幾何元素選取

		protected override bool GeometricFigureSelection(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
		{
			ContAnaLineStyle uStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;
			// The hit test uses the same circle and pen width as DrawGeometricFigureElement, so a
			// click selects what is actually drawn.
			return oElementSelection.IsFigureCircleSelected(oSearchPoint, Coord2Circle.CenterPoint, Coord2Circle.Radius, CheckEnumLineWidth.PenWidthPixel(uStyle.CheckLineWidth.Data));
		}

		#endregion 幾何元素選取

		#region 資料成員

		/// <summary>
		/// This is the only stored copy of the circle geometry; both circle properties read and
		/// write through it.
		/// </summary>
		private SerializableCircle2d moSerializableCoord1Circle = new SerializableCircle2d();

		/// <summary>
		/// Skipped by binary serialization only. The CircleCalcCond property is still written to
		/// XML. After binary deserialization it is re-created with its default.
		/// </summary>
		[NonSerialized]
		private CircleCalcCond moCircleCalcCond = new CircleCalcCond();

		/// <summary>
		/// This callback runs only after binary deserialization. Without it, CheckData, Copy and
		/// RecalcCondCheck would find a null moCircleCalcCond.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedCircleElement(StreamingContext context)
		{
			this.moCircleCalcCond = new CircleCalcCond();
		}
		
		#endregion
	}
}
