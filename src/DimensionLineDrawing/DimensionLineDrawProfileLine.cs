using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
	/// <summary>
	/// Register/undo object of profile.
	/// </summary>
	[Serializable()]
	public class DimensionLineDrawProfileLine : DimensionLineDraw
	{
		#region private object

		/// <summary>
		/// Chooses which fields are used: Circle for Circle, DimensionLinePoint for Line; any other
		/// value makes drawing and initialising throw.
		/// </summary>
		private E_ElementRecallType moShapeType;
		private SerializableCircle2d moCircle = new SerializableCircle2d();
		private SerializablePoint2d moDimensionLinePoint = new SerializablePoint2d();
		/// <summary>
		/// When set, the next draw recomputes the position from the current view size, then clears
		/// the flag.
		/// </summary>
		private bool mtLinePosiCalcFlg;

		#endregion

		#region public object

		/// <summary>
		/// Type of profile.
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "Type" )]
		public E_ElementRecallType ShapeType
		{
			get { return moShapeType; }
			set { moShapeType = value; }
		}

		/// <summary>
		/// The center of circle.
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "Circle" )]
		public SerializableCircle2d Circle
		{
			get { return moCircle; }
			set { moCircle = value; }
		}

		/// <summary>
		/// Dimension-Line Position.
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "DimensionLinePoint" )]
		public SerializablePoint2d DimensionLinePoint
		{
			get { return moDimensionLinePoint; }
			set { moDimensionLinePoint = value; }
		}

		/// <summary>
		/// Dimension-Line calc.
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "LinePosiCalcFlg" )]
		public bool LinePosiCalcFlg
		{
			get { return mtLinePosiCalcFlg; }
			set { mtLinePosiCalcFlg = value; }
		}

		#endregion

		/// <summary>
		/// It draw dimension-line.
		/// </summary>
		public DimensionLineDrawProfileLine()
		{}

		/// <summary>
		/// It draw dimension-line.
		/// </summary>
		/// <param name="oCircle">Circle information</param>
		public DimensionLineDrawProfileLine( IRCircle2d oCircle )
		{
			// Only the circle is filled in; DimensionLinePoint keeps its default value.
			ShapeType = E_ElementRecallType.Circle;
			Circle.Copy( oCircle );
		}

		/// <summary>
		/// It draw dimension-line.
		/// </summary>
		/// <param name="oPoint">Straight line point</param>
		public DimensionLineDrawProfileLine( IRPoint2d oPoint )
		{
			// Only the point is filled in; Circle keeps its default value.
			ShapeType = E_ElementRecallType.Line;
			moDimensionLinePoint.Copy( oPoint );
		}

		/// <summary>
		/// Position of Dimenstion-Line initialize
		/// </summary>
		/// <param name="oDrawElement">Conversion coordinate class</param>
		/// <param name="dBaseLength">Short Reference value</param>
		public override void InitDimensionLinePosition( ICoordinateChange oDrawElement, double dBaseLength )
		{
			if ( ShapeType == E_ElementRecallType.Circle )
			{
				SerializablePoint2d oSerializablePoint = new SerializablePoint2d();
				oSerializablePoint.Copy( oDrawElement.CoordinateC1toC2( Circle.CenterPoint.Point2d() ) );
				// The label is placed at 315 degrees from the circle centre, one radius plus the
				// base length out, measured in C2 so the offset is in screen scale. With radius 10
				// and base 5 this gives 15 times cos 315 in X and 15 times sin 315 in Z.
				oSerializablePoint.X += ( Circle.Radius + dBaseLength ) * new Angle2d( UnitChangeFunction.DegreeToRadian( 315.0 ) ).DirectionCosine().X;
				oSerializablePoint.Z += ( Circle.Radius + dBaseLength ) * new Angle2d( UnitChangeFunction.DegreeToRadian( 315.0 ) ).DirectionCosine().Z;

				CardinalPoint.Copy( oDrawElement.CoordinateC2toC1( oSerializablePoint.Point2d() ) );
			}
			else if ( ShapeType == E_ElementRecallType.Line )
			{
				SerializablePoint2d oSerializablePoint = new SerializablePoint2d();
				oSerializablePoint.Copy( oDrawElement.CoordinateC1toC2( DimensionLinePoint.Point2d() ) );
				// A line has no radius, so it moves only the base length along the same 315 degree
				// direction from its point.
				oSerializablePoint.X += dBaseLength * new Angle2d( UnitChangeFunction.DegreeToRadian( 315.0 ) ).DirectionCosine().X;
				oSerializablePoint.Z += dBaseLength * new Angle2d( UnitChangeFunction.DegreeToRadian( 315.0 ) ).DirectionCosine().Z;

				CardinalPoint.Copy( oDrawElement.CoordinateC2toC1( oSerializablePoint.Point2d() ) );
			}
			else
			{
				throw new ArgumentException( "ShapeType is illegal" );
			}

			// Cleared so the next draw keeps this position and does not recompute it again.
			LinePosiCalcFlg = false;
		}

		/// <summary>
		/// Draw dimension-line.
		/// </summary>
		/// <param name="sLabel">ElementLabel</param>
		/// <param name="obj">Result Drawing control object</param>
		/// <param name="eLayer">Target Layer</param>
		/// <param name="oColor">Line Color</param>
		/// <param name="oTextColor">Text Color</param>
		/// <param name="oDrawElement">Conversion coordinates class</param>
		/// <param name="oDimensionLineElementLabelCond">Holds the setting value DemensionLine, ElementLabelInfo</param>
		public override void DrawDimensionLine( string sLabel, IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond )
		{
			if ( LinePosiCalcFlg )
			{
				// The cast assumes obj is a DisplayController; any other implementation throws
				// here when the flag is set.
				double dBaseLength = RectBaseLength( (DisplayController)obj );
				InitDimensionLinePosition( oDrawElement, dBaseLength );
			}

			// Each shape type calls its own drawing overload; the returned hit-test replaces the
			// previous one.
			if ( ShapeType == E_ElementRecallType.Circle )
			{
				SelectCheck = obj.DrawDLineProfileLine( eLayer,
														 oDrawElement.CoordinateC1toC2( CardinalPoint.Point2d() ),
														 oDrawElement.CoordinateC1toC2( Circle.CenterPoint.Point2d() ),
														 Circle.Radius,
														 sLabel,
														 oColor,
														 oTextColor,
														 (float)CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
														 oDimensionLineElementLabelCond.ElementLabelStyle.TextFont );
			}
			else if( ShapeType == E_ElementRecallType.Line )
			{
				SelectCheck = obj.DrawDLineProfileLine( eLayer,
														 oDrawElement.CoordinateC1toC2( CardinalPoint.Point2d() ),
														 oDrawElement.CoordinateC1toC2( DimensionLinePoint.Point2d() ),
														 sLabel,
														 oColor,
														 oTextColor,
														 (float)CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
														 oDimensionLineElementLabelCond.ElementLabelStyle.TextFont );
			}
			else
			{
				throw new ArgumentException( "ShapeType is illegal" );
			}
		}

		/// <summary>
		/// Get the length of the standard for the calculation of update.
		/// </summary>
		/// <param name="oDisp">The DisplayController class</param>
		/// <returns>Length of the standard</returns> 
		private double RectBaseLength( DisplayController oDisp )
		{
			double dRetLength;
			// The view's Height is read into dWidth and its Width into dHeight; the result is the
			// same because the shorter side is taken either way.
			RectangleD oArea = oDisp.DrawManager.CurrentViewArea;
			double dWidth = oArea.Height;
			double dHeight = oDisp.DrawManager.CurrentViewArea.Width;

			if ( dWidth < dHeight )
			{
				// Twenty percent of the shorter side of the view: a 100 by 50 view gives 10.
				dRetLength = dWidth * 0.2;
			}
			else
			{
				dRetLength = dHeight * 0.2;
			}

			return dRetLength;
		}

		/// <summary>
		/// To(Dimension-line).
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimensioon-line information</param>
		public override void DrawInfoCopy( DimensionLineDraw oDimensionLineDraw )
		{
			// Throws InvalidCastException if the argument is another dimension line type.
			DimensionLineDrawProfileLine oDimensionLine = (DimensionLineDrawProfileLine)oDimensionLineDraw;
			ShapeType = oDimensionLine.ShapeType;
			Circle.Copy( oDimensionLine.Circle );
			DimensionLinePoint.Copy( oDimensionLine.DimensionLinePoint );
		}

		#region public Method

		/// <summary>
		/// Copy all value.
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimension-Line draw information.</param>
		public override void Copy( DimensionLineDraw oDimensionLineDraw )
		{
			// The base copies the cardinal point, then the shape data is copied; LinePosiCalcFlg
			// is not copied.
			base.Copy( oDimensionLineDraw );
			DrawInfoCopy( oDimensionLineDraw );
		}

		/// <summary>
		/// Check all value.
		/// </summary>
		public override void CheckData()
		{
			base.CheckData();

			// A None shape is accepted here with nothing to check, but drawing and
			// initialising still reject it.
			if ( ShapeType == E_ElementRecallType.Circle )
			{
				Circle.CheckData();
			}
			else if ( ShapeType == E_ElementRecallType.Line )
			{
				DimensionLinePoint.CheckData();
			}
			else if ( ShapeType == E_ElementRecallType.None )
			{ }
			else
			{
				throw new ArgumentException( "ShapeType is illegal" );
			}
		}

		#endregion
	}
}
