/*
 * Holds an origin point and two measured points and draws a radius-difference dimension line
 * between them. InitDimensionLinePosition sets CardinalPoint to the midpoint of the two measured
 * points, working directly in the stored coordinates. DrawDimensionLine converts CardinalPoint and
 * all three points to the second coordinate system and passes them, with the label, colors, pixel
 * line width and font, to the drawing control. Copy, DrawInfoCopy and CheckData carry and check
 * all three points on top of the base-class data, so the same three fields have to be kept in step
 * across these methods.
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
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// DimensionLineDrawRDiff
    /// </summary>
    [Serializable()]
    public class DimensionLineDrawRDiff : DimensionLineDraw
    {
        /// <summary>
        /// DimensionLineOrgPoint
        /// </summary>
        [XmlElement(ElementName = "DimensionLineOrgPoint")]
        public SerializablePoint2d DimensionLineOrgPoint
        {
            // Assigning replaces the origin point instance; the XML serializer can fill the
            // DimensionLineOrgPoint element through this setter.
            set { this.moDimensionLineOrgPoint = value; }
            get { return this.moDimensionLineOrgPoint; }
        }
        /// <summary>
        /// DimensionLinePoint1
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint1")]
        public SerializablePoint2d DimensionLinePoint1
        {
            // Assigning replaces the first measured point; it feeds both the midpoint placement
            // and the drawing call.
            set { this.moDimensionLinePoint1 = value; }
            get { return this.moDimensionLinePoint1; }
        }
        /// <summary>
        /// DimensionLinePoint2
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint2")]
        public SerializablePoint2d DimensionLinePoint2
        {
            // Assigning replaces the second measured point, the other end used for the midpoint.
            set { this.moDimensionLinePoint2 = value; }
            get { return this.moDimensionLinePoint2; }
        }
        /// <summary>
        /// Each point is created up front so that the constructor and DrawInfoCopy copy into
        /// existing objects.
        /// </summary>
        private SerializablePoint2d moDimensionLineOrgPoint = new SerializablePoint2d();
        private SerializablePoint2d moDimensionLinePoint1 = new SerializablePoint2d();
        private SerializablePoint2d moDimensionLinePoint2 = new SerializablePoint2d();

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionLineDrawRDiff() : base()
        { 
        
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oDimensionLineOrgPoint"></param>
        /// <param name="oDimensionLinePoint1"></param>
        /// <param name="oDimensionLinePoint2"></param>
        public DimensionLineDrawRDiff(
            IRPoint2d oDimensionLineOrgPoint, IRPoint2d oDimensionLinePoint1, IRPoint2d oDimensionLinePoint2)
        {
            // The origin point is passed to the drawing control but plays no part in placing
            // CardinalPoint.
            this.DimensionLineOrgPoint.Copy(oDimensionLineOrgPoint);
            this.DimensionLinePoint1.Copy(oDimensionLinePoint1);
            this.DimensionLinePoint2.Copy(oDimensionLinePoint2);
        }

        /// <summary>
        /// Set DimensionLine Position
        /// </summary>
        /// <param name="oDrawElement"></param>
        /// <param name="dBaseLength"></param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            SerializablePoint2d oTemp = new SerializablePoint2d();
            // Midpoint of the measured points: X values of 10 and 30 give 20.
            oTemp.X = (this.DimensionLinePoint1.X + this.DimensionLinePoint2.X) / 2;
            // Z is averaged the same way; identical points put CardinalPoint exactly on them.
            oTemp.Z = (this.DimensionLinePoint1.Z + this.DimensionLinePoint2.Z) / 2;
            // The midpoint is computed in the stored system, so it is stored without a
            // CoordinateC2toC1 conversion, unlike the circle-based classes.
            this.CardinalPoint.Copy(oTemp.Point2d());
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
            // Points are passed in this order: cardinal point, origin, first point, second point,
            // each converted with CoordinateC1toC2; the control's return value is kept in
            // SelectCheck.
            this.SelectCheck = obj.DrawDLineRadiusDiffrence(
                eLayer,
                oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d())
                , oDrawElement.CoordinateC1toC2(this.DimensionLineOrgPoint.Point2d())
                , oDrawElement.CoordinateC1toC2(this.DimensionLinePoint1.Point2d())
                , oDrawElement.CoordinateC1toC2(this.DimensionLinePoint2.Point2d())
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
            // The cast throws InvalidCastException when the source is another DimensionLineDraw
            // subclass, so only a radius-difference line can be copied in.
            DimensionLineDrawRDiff oDLineDrawRDiff = (DimensionLineDrawRDiff)oDimensionLineDraw;
            this.DimensionLineOrgPoint.Copy(oDLineDrawRDiff.DimensionLineOrgPoint);
            this.DimensionLinePoint1.Copy(oDLineDrawRDiff.DimensionLinePoint1);
            // All three points are copied; a point left out here would keep its old value after
            // Copy.
            this.DimensionLinePoint2.Copy(oDLineDrawRDiff.DimensionLinePoint2);
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oDimensionLineDraw"></param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // The base-class part is copied first, then the three points.
            base.Copy(oDimensionLineDraw);
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        /// <summary>
        /// CheckData
        /// </summary>
        public override void CheckData()
        {
            // Base data is checked before the origin and both measured points.
            base.CheckData();
            this.DimensionLineOrgPoint.CheckData();
            this.DimensionLinePoint1.CheckData();
            this.DimensionLinePoint2.CheckData();
        }
    }
}
