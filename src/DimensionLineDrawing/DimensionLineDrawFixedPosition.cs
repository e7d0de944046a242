/*
 * Holds one fixed point and draws a dimension line anchored at it through the result drawing
 * control. Unlike the circle-based dimension lines, InitDimensionLinePosition offsets only by
 * dBaseLength, placing CardinalPoint diagonally from the point along a 45-degree direction.
 * DrawDimensionLine then passes that placement and the fixed point, both converted to the second
 * coordinate system, with the pixel line width and font taken from the label condition. Copy,
 * DrawInfoCopy and CheckData extend the base-class behavior with the fixed point.
 */
using System;

using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// DimensionLineDrawFixedPosition
    /// </summary>
    [Serializable()]
    public class DimensionLineDrawFixedPosition : DimensionLineDraw
    {
        /// <summary>
        /// DimensionLinePoint
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint")]
        public SerializablePoint2d DimensionLinePoint
        {
            // Assigning swaps in a new point instance; the XML serializer can fill the
            // DimensionLinePoint element through this setter.
            set { this.moDimensionLinePoint = value; }
            get { return this.moDimensionLinePoint; }
        }
        /// <summary>
        /// Created up front so the constructor and DrawInfoCopy always have an object to copy into.
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint = new SerializablePoint2d();

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionLineDrawFixedPosition() : base()
        { 
        
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oDimensionLinePoint"></param>
        public DimensionLineDrawFixedPosition(IRPoint2d oDimensionLinePoint)
        {
            // The field already holds an instance from its initializer, so the incoming point is
            // copied into it; the base parameterless constructor runs implicitly first.
            this.moDimensionLinePoint.Copy(oDimensionLinePoint);
        }

        /// <summary>
        /// Set DimensionLine Position
        /// </summary>
        /// <param name="oDrawElement"></param>
        /// <param name="dBaseLength"></param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            SerializablePoint2d oTemp = new SerializablePoint2d();
            // The offset is applied in the second coordinate system, the one used for drawing.
            oTemp.Copy(oDrawElement.CoordinateC1toC2(DimensionLinePoint.Point2d()));
            // With no radius term, the distance from the fixed point is just dBaseLength along the
            // 45-degree direction; a dBaseLength of 0 leaves CardinalPoint on the point itself.
            oTemp.X += dBaseLength * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().X;
            oTemp.Z += dBaseLength * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().Z;
            // Stored back in the first system so that DrawDimensionLine's CoordinateC1toC2 call
            // brings it to the offset position again.
            this.CardinalPoint.Copy(oDrawElement.CoordinateC2toC1(oTemp.Point2d()));
        }
        /// <summary>
        /// Draw DimensionLine
        /// </summary>
        /// <param name="sLabel"></param>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor"></param>
        /// <param name="oTextColor"></param>
        /// <param name="oDrawElement"></param>
        /// <param name="oDimensionLineElementLabelCond"></param>
        public override void DrawDimensionLine(
            string sLabel, IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, Color oTextColor,
            ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // The width in pixels comes from converting the condition's line width setting; the
            // control's return value is kept in SelectCheck.
            this.SelectCheck = obj.DrawDLineFixedPosition(
                eLayer,
                oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d())
                , oDrawElement.CoordinateC1toC2(this.DimensionLinePoint.Point2d())
                , sLabel, oColor, oTextColor
                , CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data)
                , oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }

        /// <summary>
        /// Draw Info Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // The cast throws InvalidCastException when given another DimensionLineDraw subclass,
            // so only a fixed-position dimension line can be the source.
            DimensionLineDrawFixedPosition oDLineDrawFixedPosition = (DimensionLineDrawFixedPosition)oDimensionLineDraw;
            this.DimensionLinePoint.Copy(oDLineDrawFixedPosition.DimensionLinePoint);
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // The base-class part is copied before the fixed point.
            base.Copy(oDimensionLineDraw);
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        /// <summary>
        /// CheckData
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // Beyond the base data, only the fixed point is checked.
            this.DimensionLinePoint.CheckData();
        }
    }
}
