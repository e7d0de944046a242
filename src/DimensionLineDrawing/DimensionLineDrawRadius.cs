/*
 * Holds a circle and draws a radius dimension line for it through the result drawing control.
 * InitDimensionLinePosition puts CardinalPoint outside the circle along a 30-degree direction, so
 * it sits apart from the 45-degree placement the diameter line uses. DrawDimensionLine sends that
 * point, the converted center and the radius to the control and keeps the returned value in
 * SelectCheck. Copy and DrawInfoCopy move the circle between radius dimension lines, and CheckData
 * checks the base data and then the circle.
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
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// DimensionLineDrawRadius
    /// </summary>
    [Serializable()]
    public class DimensionLineDrawRadius : DimensionLineDraw
    {
        /// <summary>
        /// Circle
        /// </summary>
        [XmlElement(ElementName = "Circle")]
        public SerializableCircle2d Circle
        {
            // Assigning replaces the circle instance; the XML serializer can fill the Circle
            // element through this setter.
            set { this.moCircle = value; }
            get { return this.moCircle; }
        }
        /// <summary>
        /// Created at field initialization so that copying into it never meets a null.
        /// </summary>
        private SerializableCircle2d moCircle = new SerializableCircle2d();

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionLineDrawRadius() : base()
        { 
        
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oCircle"></param>
        public DimensionLineDrawRadius(IRCircle2d oCircle)
        {
            // Field initializers have already created moCircle, so the given circle is copied into
            // it.
            this.Circle.Copy(oCircle);
        }

        /// <summary>
        /// Set DimensionLine Position
        /// </summary>
        /// <param name="oDrawElement"></param>
        /// <param name="dBaseLength"></param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            SerializablePoint2d oTemp = new SerializablePoint2d();
            // The offset is applied after converting the center to the second coordinate system.
            oTemp.Copy(oDrawElement.CoordinateC1toC2(this.Circle.CenterPoint.Point2d()));
            // Moves by the radius plus dBaseLength along the 30-degree direction: radius 8 with
            // dBaseLength 2 places the point 10 units from the center.
            oTemp.X += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(30)).DirectionCosine().X;
            oTemp.Z += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(30)).DirectionCosine().Z;
            // Converting back stores CardinalPoint in the first system, matching the circle's
            // center.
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
            // The radius goes to the control unconverted while both points pass through
            // CoordinateC1toC2.
            this.SelectCheck = obj.DrawDLineRadius(eLayer,
                oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d()),
                oDrawElement.CoordinateC1toC2(this.Circle.CenterPoint.Point2d()),
                this.Circle.Radius, sLabel, oColor, oTextColor,
                CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
                oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }

        /// <summary>
        /// Draw Info Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // The cast throws InvalidCastException for any other DimensionLineDraw subclass, so
            // the source must be a radius dimension line.
            DimensionLineDrawRadius oDLineDrawGroove = (DimensionLineDrawRadius)oDimensionLineDraw;
            this.Circle.Copy(oDLineDrawGroove.Circle);
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // The base-class part is copied before the circle.
            base.Copy(oDimensionLineDraw);
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        /// <summary>
        /// CheckData
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The circle is checked after the base data.
            this.Circle.CheckData();
        }
    }
}
