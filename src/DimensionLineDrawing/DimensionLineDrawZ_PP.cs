/*
 * Keeps a dimension line between two stored points with a direction cosine, all held in C1
 * coordinates. InitDimensionLinePosition lays out the base class's cardinal point in C2 space,
 * centred in X between the two points and dBaseLength below the lower one in Z. DrawDimensionLine
 * converts every stored value to C2, draws through DrawDLineZDistance and keeps the returned
 * selector in SelectCheck, which the base hit test then uses. Copy and CheckData first handle the
 * cardinal point in the base class and then the three values held here.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
	/// <summary>
	/// It draw dimension-line.
	/// </summary>
	[Serializable()]
	public class DimensionLineDrawZ_PP : DimensionLineDraw
	{
		#region private object
		
		/// <summary>
		/// The fields start as new objects, so an instance made by the parameterless constructor,
		/// as XML deserialization does, has objects ready for Copy and CheckData.
		/// </summary>
		private SerializablePoint2d moDimensionLinePoint1 = new SerializablePoint2d();
		private SerializablePoint2d moDimensionLinePoint2 = new SerializablePoint2d();
		/// <summary>
		/// Passed to the drawing call after conversion to C2, alongside the two end points.
		/// </summary>
		private SerializableVector2d moDimensionCosine = new SerializableVector2d();

		#endregion

		#region public object

		/// <summary>
		/// Position of Point1 
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "DimensionLinePoint1" )]
		public SerializablePoint2d DimensionLinePoint1
		{
			get { return moDimensionLinePoint1; }
			set { moDimensionLinePoint1 = value; }
		}

		/// <summary>
		/// Position of Point2
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "DimensionLinePoint2" )]
		public SerializablePoint2d DimensionLinePoint2
		{
			get { return moDimensionLinePoint2; }
			set { moDimensionLinePoint2 = value; }
		}

		/// <summary>
		/// Direction cosine
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "DimensionCosine" )]
		public SerializableVector2d DimensionCosine
		{
			get { return moDimensionCosine; }
			set { moDimensionCosine = value; }
		}
		#endregion

		/// <summary>
		/// It draw dimension-line.
		/// </summary>
		public DimensionLineDrawZ_PP()
		{}

		/// <summary>
		/// It draw dimension-line.
		/// </summary>
		/// <param name="oDimensionLinePoint1">Start position</param>
		/// <param name="oDimensionLinePoint2">End position</param>
		/// <param name="oDimensionCosine">Direction cosine</param>
		public DimensionLineDrawZ_PP( IRPoint2d oDimensionLinePoint1, IRPoint2d oDimensionLinePoint2, IRVector2d oDimensionCosine )
		{
			// The arguments go through Copy into the field objects rather than replacing them.
			moDimensionLinePoint1.Copy( oDimensionLinePoint1 );
			moDimensionLinePoint2.Copy( oDimensionLinePoint2 );
			moDimensionCosine.Copy( oDimensionCosine );
		}

		/// <summary>
		/// Position of Dimenstion-Line initialize.
		/// </summary>
		/// <param name="oDrawElement">Conversion coordinate class</param>
		/// <param name="dBaseLength">Short Reference value</param>
		public override void InitDimensionLinePosition( ICoordinateChange oDrawElement, double dBaseLength )
		{
			// Layout is done in C2 so that the Z offset by dBaseLength is measured in that space.
			Point2d oDimensionPointC1 = oDrawElement.CoordinateC1toC2( DimensionLinePoint1.Point2d() );
			Point2d oDimensionPointC2 = oDrawElement.CoordinateC1toC2( DimensionLinePoint2.Point2d() );

			SerializablePoint2d oSerializablePoint = new SerializablePoint2d();
			// Only the X of this midpoint is kept, because the next two steps overwrite Z.
			oSerializablePoint.Copy( new Point2d( ( oDimensionPointC1.X + oDimensionPointC2.X ) / 2.0, ( oDimensionPointC1.Z + oDimensionPointC2.Z ) / 2.0 ) );
			// Picks the lower Z of the two points; for example, Z values 10 and 4 with a base
			// length of 3 give 4, so the cardinal point lands at Z = 1.
			double dPos = JudgeConstant.IsGreaterEqual( oDimensionPointC1.Z, oDimensionPointC2.Z ) ? oDimensionPointC2.Z : oDimensionPointC1.Z;
			oSerializablePoint.Z = dPos - dBaseLength;

			// The result goes back to C1 so it is stored in the same space as the two end points.
			CardinalPoint.Copy( oDrawElement.CoordinateC2toC1( oSerializablePoint.Point2d() ) );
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
			// Each draw replaces SelectCheck, so hit tests always use the geometry of the latest
			// drawing.
			SelectCheck = obj.DrawDLineZDistance( eLayer,
													 oDrawElement.CoordinateC1toC2( CardinalPoint.Point2d() ),
													 oDrawElement.CoordinateC1toC2( DimensionLinePoint1.Point2d() ),
													 oDrawElement.CoordinateC1toC2( DimensionLinePoint2.Point2d() ),
													 oDrawElement.CoordinateC1toC2( DimensionCosine.Vector2d() ),
													 sLabel,
													 oColor,
													 oTextColor,
													 CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
													 oDimensionLineElementLabelCond.ElementLabelStyle.TextFont );
		}

		/// <summary>
		/// To(Dimension-line).
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimensioon-line information</param>
		public override void DrawInfoCopy( DimensionLineDraw oDimensionLineDraw )
		{
			// The cast requires the argument to be this same subclass; any other DimensionLineDraw
			// makes it throw.
			DimensionLineDrawZ_PP oDimensionLine = (DimensionLineDrawZ_PP)oDimensionLineDraw;
			DimensionLinePoint1.Copy( oDimensionLine.DimensionLinePoint1 );
			DimensionLinePoint2.Copy( oDimensionLine.DimensionLinePoint2 );
			DimensionCosine.Copy( oDimensionLine.DimensionCosine );
		}

		#region public Method

		/// <summary>
		/// Copy all value.
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimension-Line draw information.</param>
		public override void Copy( DimensionLineDraw oDimensionLineDraw )
		{
			// The base copies the cardinal point, and DrawInfoCopy then copies the points and the
			// cosine, so one call copies every stored value.
			base.Copy( oDimensionLineDraw );
			DrawInfoCopy( oDimensionLineDraw );
		}

		/// <summary>
		/// Check all value.
		/// </summary>
		public override void CheckData()
		{
			// Checks the cardinal point first, then each value stored by this class.
			base.CheckData();
			DimensionLinePoint1.CheckData();
			DimensionLinePoint2.CheckData();
			DimensionCosine.CheckData();
		}

		#endregion
	}
}
