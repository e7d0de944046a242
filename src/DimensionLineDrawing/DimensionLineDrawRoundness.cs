/*
 * Holds a circle and draws a roundness dimension line for it through the result drawing control.
 * InitDimensionLinePosition places CardinalPoint outside the circle along a 135-degree direction,
 * which is 90 degrees round from the diameter line's 45-degree placement. DrawDimensionLine
 * converts that point and the center to the second coordinate system and passes them with the
 * radius, label, colors, line width and font to the control. Copy and DrawInfoCopy carry the
 * circle between roundness dimension lines, and CheckData checks the base data before the circle.
 */
using System;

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
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{ 
    /// <summary>
    /// DimensionLineDrawRoundness
    /// </summary>
    [Serializable()]
    public class DimensionLineDrawRoundness : DimensionLineDraw
    {
        /// <summary>
        /// Circle
        /// </summary>
        [XmlElement(ElementName = "Circle")]
        public SerializableCircle2d Circle
        {
            // Assigning swaps the circle instance; the XML serializer can fill the Circle element
            // through this setter.
            set { this.moCircle = value; }
            get { return this.moCircle; }
        }
        /// <summary>
        /// Created up front so the constructor and DrawInfoCopy copy into an existing object.
        /// </summary>
        private SerializableCircle2d moCircle = new SerializableCircle2d();

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionLineDrawRoundness() : base()
        { 
        
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oCircle"></param>
        public DimensionLineDrawRoundness(IRCircle2d oCircle)
        {
            // moCircle already exists from its initializer, so the given circle is copied into it.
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
            // The offset below is worked out in the second coordinate system.
            oTemp.Copy(oDrawElement.CoordinateC1toC2(this.Circle.CenterPoint.Point2d()));
            // Moves by the radius plus dBaseLength along the 135-degree direction: radius 20 with
            // dBaseLength 4 puts the point 24 units from the center.
            oTemp.X += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(135)).DirectionCosine().X;
            oTemp.Z += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(135)).DirectionCosine().Z;
            // Converted back so CardinalPoint is stored in the first system like the circle.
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
            // Both points pass through CoordinateC1toC2 before drawing; the control's return value
            // is kept in SelectCheck.
            this.SelectCheck = obj.DrawDLineRoundness(eLayer,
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
            // The cast throws InvalidCastException when the source is another DimensionLineDraw
            // subclass.
            DimensionLineDrawRoundness oDLineDrawRoundness = (DimensionLineDrawRoundness)oDimensionLineDraw;
            this.Circle.Copy(oDLineDrawRoundness.Circle);
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // The base-class part is copied first, then the circle through DrawInfoCopy.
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
