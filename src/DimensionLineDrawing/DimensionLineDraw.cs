using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
	/// <summary>
	/// It draw dimension-line
	/// </summary>
	[Serializable()]
	public abstract class DimensionLineDraw
	{
		#region private object
		
		/// <summary>
		/// Held in the C1 coordinate system; the drawing and hit-test code converts it to C2 on
		/// each use.
		/// </summary>
		private SerializablePoint2d moCardinalPoint = new SerializablePoint2d();
		
		/// <summary>
		/// The hit-test helper is rebuilt on each draw, so it is neither serialized nor written to
		/// XML; after loading it stays null until the next draw.
		/// </summary>
		[NonSerialized]
		private ISelectDimensionLine moSelectCheck;

		#endregion
		#region public object

		/// <summary>
		/// Start position.
		/// </summary>
		[System.Xml.Serialization.XmlElement( ElementName = "CardinalPoint" )]
		public SerializablePoint2d CardinalPoint
		{
			get { return moCardinalPoint; }
			set { moCardinalPoint = value; }
		}

		/// <summary>
		/// Convert coordinate.
		/// </summary>
		/// <param name="oDrawElement">Conversion coordinate class</param>
		/// <returns>Coordinate Information after coordinate conversion</returns>
		internal Point2d Coord2CardinalPoint( ICoordinateChange oDrawElement )
		{
			// Converts the stored C1 point to C2 without changing the stored value.
			return oDrawElement.CoordinateC1toC2( CardinalPoint.Point2d() );
		}

		/// <summary>
		/// Select the dimension line .
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ISelectDimensionLine SelectCheck
		{
			get { return moSelectCheck; }
			protected set { moSelectCheck = value; }
		}
		#endregion

		/// <summary>
		/// Change the dimension line
		/// </summary>
		/// <param name="oDrawElement">Conversion coordinate class</param>
		/// <param name="iFormNumber">FormData Number</param>
		/// <param name="oFormCoordinateInfo">Holds FormData area information</param>
		internal void ChangeDimensionLinePosition( ICoordinateChange oDrawElement, int iFormNumber, FormCoordinateInfo oFormCoordinateInfo )
		{
			// The stored point is mapped through the given form's coordinate information, then
			// brought back to C1, so the dimension line follows that form when it is moved;
			// iFormNumber must be a valid index into CoordinateInfoList.
			Point2d oPoint2 = Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2( oFormCoordinateInfo.CoordinateInfoList[iFormNumber].Coord2dInfo(), CardinalPoint.Point2d() );
			Point2d oChangePoint = oDrawElement.CoordinateC2toC1( oPoint2 );
			// Copy changes the existing point in place, so other holders of the CardinalPoint
			// object see the new value.
			CardinalPoint.Copy( oChangePoint );
		}

		/// <summary>
		/// Position change.(Profile line)
		/// </summary>
		/// <param name="oOffset">Amount of change</param>
		internal virtual void ChangeDimensionLinePosition( Point2d oOffset )
		{ }

		/// <summary>
		///  Restores the position of the dimension line.
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimensioon-line information</param>
		internal virtual void RecoveryDimensionLinePosition( DimensionLineDraw oDimensionLineDraw )
		{
			// Only the base position is restored; subclass shape data is left as it is.
			CardinalPoint.Copy( oDimensionLineDraw.CardinalPoint );
		}

		/// <summary>
		/// Position of Dimenstion-Line initialize
		/// </summary>
		/// <param name="oDrawElement">Conversion coordinate class</param>
		/// <param name="dBaseLength">Short Reference value</param>
		public abstract void InitDimensionLinePosition( ICoordinateChange oDrawElement, double dBaseLength );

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
		public abstract void DrawDimensionLine( string sLabel, IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond );

		/// <summary>
		/// Draw dimension-line.
		/// </summary>
		/// <param name="sLabel">ElementLabel</param>
		/// <param name="obj">Result Drawing control object</param>
		/// <param name="eLayer">Target Layer</param>
		/// <param name="iIndex">array number</param>
		/// <param name="oColor">Line Color</param>
		/// <param name="oTextColor">Text Color</param>
		/// <param name="oDrawElement">Conversion coordinates class</param>
		/// <param name="oDimensionLineElementLabelCond">Holds the setting value DemensionLine, ElementLabelInfo</param>
		public virtual void DrawDimensionLine( string sLabel, IResultDrawControl obj, E_TargetLayer eLayer, int iIndex, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond )
		{ }

		#region public Method

		/// <summary>
		/// Move dimension line judge method.
		/// </summary>
		/// <param name="oClickPoint">Left click position</param>
		/// <param name="oSelectObj">Draw area control class</param>
		/// <returns>Judging of position</returns> 
		public bool IsDimenstionLineSelected( IRPoint2d oClickPoint, IElementSelectionControl oSelectObj )
		{
			// Before the first draw, or after DeleteDimensionLine, the line cannot be hit, so it
			// is reported as not selected.
			if ( moSelectCheck == null )
			{
				return false;
			}

			return moSelectCheck.IsSelect( oClickPoint, oSelectObj );
		}

		/// <summary>
		/// Delete  Selection info of the dimension line .
		/// </summary>
		public void DeleteDimensionLine()
		{
			// Only the hit-test is cleared; the position data stays, and the next draw recreates
			// the hit-test.
			moSelectCheck = null;
		}

		/// <summary>
		/// Copy all value.
		/// </summary>
		/// <param name="oDimensionLineDraw">int information of the dimension line .</param>
		public virtual void Copy( DimensionLineDraw oDimensionLineDraw )
		{
			// Copies values into the existing point instead of sharing the other object's
			// instance.
			CardinalPoint.Copy( oDimensionLineDraw.CardinalPoint );
		}

		/// <summary>
		/// Check all value.
		/// </summary>
		public virtual void CheckData()
		{
			CardinalPoint.CheckData();
		}
	
		#endregion

		/// <summary>
		/// Copy drawing information of dimension-line.
		/// </summary>
		/// <param name="oDimensionLineDraw">Dimensioon-line information</param>
		public abstract void DrawInfoCopy( DimensionLineDraw oDimensionLineDraw );
		}
}
