/*
 * Keeps an ellipse's center, long-axis angle, long and short lengths and eccentricity in
 * XML-serializable form. It converts them from an IREllipse2d and back into an Ellipse2d. The
 * three numbers live in dimension and operation check-value objects, and the properties read and
 * write their Data. CheckData and both Copy overloads pass the point and the angle to their own
 * wrappers.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    /// <summary>
    /// SerializableEllipse2d
    /// </summary>
    [Serializable]
    public class SerializableEllipse2d
    {
        [XmlElement(ElementName = "CenterPoint")]
        public SerializablePoint2d CenterPoint
        { get { return this.moCenterPoint; } set { this.moCenterPoint = value; } }

        [XmlElement(ElementName = "LongAngle")]
        public SerializableAngle2d LongAngle
        { get { return this.moLongAngle; } set { this.moLongAngle = value; } }

        [XmlElement(ElementName = "Long")]
        public double Long { get { return this.moCheckLong.Data; } set { this.moCheckLong.Data = value; } }

        [XmlElement(ElementName = "Short")]
        public double Short { get { return this.moCheckShort.Data; } set { this.moCheckShort.Data = value; } }

        [XmlElement(ElementName = "Eccentricity")]
        public double Eccentricity { get { return this.moCheckEccentricity.Data; } set { this.moCheckEccentricity.Data = value; } }

        [NonSerialized]
        private SerializablePoint2d moCenterPoint = new SerializablePoint2d();

        [NonSerialized]
        private SerializableAngle2d moLongAngle = new SerializableAngle2d();

        /// <summary>
        /// These fields are readonly, so the check-value objects are never replaced; only their
        /// Data changes through the properties.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckLong = new CheckDoubleDimensionFull(0);

        [NonSerialized]
        private readonly CheckDoubleContAna moCheckShort = new CheckDoubleDimensionFull(0);

        [NonSerialized]
        private readonly CheckDoubleContAna moCheckEccentricity = new CheckDoubleOperationFull(0);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SerializableEllipse2d() { }

        /// <summary>
        /// チェック処理
        /// </summary>
        public void CheckData()
        {
            // Only the point and the angle are checked; Long, Short and Eccentricity are not
            // validated here.
            CenterPoint.CheckData();
            LongAngle.CheckData();
        }

        /// <summary>
        /// シンシャローコピー
        /// </summary>
        public void Copy(SerializableEllipse2d obj)
        {
            CenterPoint.Copy(obj.CenterPoint);
            LongAngle.Copy(obj.LongAngle);
            this.Long = obj.Long;
            this.Short = obj.Short;
            this.Eccentricity = obj.Eccentricity;
        }

        public void Copy(IREllipse2d oEllipse2d)
        {
            this.CenterPoint.Copy(oEllipse2d.CenterPoint);
            // The source's Angle is stored as the long-axis angle.
            this.LongAngle.Copy(oEllipse2d.Angle);
            this.Long = oEllipse2d.Long;
            this.Short = oEllipse2d.Short;
            this.Eccentricity = oEllipse2d.Eccentricity;
        }
        public Ellipse2d Ellipse2d()
        {
            // Builds a new Ellipse2d from the current values in the order center, angle, long,
            // short, eccentricity.
            return new Ellipse2d(CenterPoint.Point2d(), LongAngle.Angle2d(), this.Long, this.Short, this.Eccentricity);
        }
    }
}
