/*
 * Holds a circle and draws a diameter dimension line for it through the result drawing control.
 * InitDimensionLinePosition places CardinalPoint outside the circle along a 45-degree direction,
 * and DrawDimensionLine then hands that point, the circle's center and its radius to the control,
 * so the position should be set before drawing. Copy and DrawInfoCopy carry the circle between
 * instances of this class, and CheckData checks the base data first and the circle after it.
 * Points are stored in the first coordinate system and converted with the ICoordinateChange both
 * when placing and when drawing.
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
    /// DimensionLineDrawDiameter
    /// </summary>
    [Serializable()]
    public class DimensionLineDrawDiameter : DimensionLineDraw
    {
        /// <summary>
        /// Circle
        /// </summary>
        [XmlElement(ElementName = "Circle")]
        public SerializableCircle2d Circle
        {
            // Assigning replaces the whole circle instance rather than copying into it; the XML
            // serializer can fill the Circle element through this setter.
            set { this.moCircle = value; }
            get { return this.moCircle; }
        }
        /// <summary>
        /// Created at field initialization so the constructors and DrawInfoCopy can copy into it
        /// without a null check.
        /// </summary>
        private SerializableCircle2d moCircle = new SerializableCircle2d();

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionLineDrawDiameter() : base()
        { 
        
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oCircle"></param>
        public DimensionLineDrawDiameter(IRCircle2d oCircle)
        {
            // Field initializers run before this body, so moCircle already exists here; the
            // parameterless base constructor is called implicitly.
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
            // The center is converted to the second coordinate system so that the offset below is
            // applied there.
            oTemp.Copy(oDrawElement.CoordinateC1toC2(this.Circle.CenterPoint.Point2d()));
            // Moves out along the 45-degree direction by the radius plus dBaseLength: with radius
            // 10 and dBaseLength 5 the point ends 15 units from the center, 5 beyond the circle.
            oTemp.X += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().X;
            oTemp.Z += (this.Circle.Radius+dBaseLength) * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().Z;
            // Converting back keeps CardinalPoint in the same system as the circle, which
            // DrawDimensionLine converts again before drawing.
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
            // Both points go through CoordinateC1toC2 while the radius is passed as stored; the
            // control's return value is kept in SelectCheck.
            this.SelectCheck = obj.DrawDLineDiameter(eLayer, oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d())
                , oDrawElement.CoordinateC1toC2(this.Circle.CenterPoint.Point2d()), this.Circle.Radius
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
            // The cast throws InvalidCastException if the argument is a different
            // DimensionLineDraw subclass, so callers must pass a diameter dimension line.
            DimensionLineDrawDiameter oDLineDrawGroove = (DimensionLineDrawDiameter)oDimensionLineDraw;
            this.Circle.Copy(oDLineDrawGroove.Circle);
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // The base-class part is copied first, then the circle through the same DrawInfoCopy
            // that can also be called on its own.
            base.Copy(oDimensionLineDraw);
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        /// <summary>
        /// CheckData
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            this.Circle.CheckData();
        }
    }
}
