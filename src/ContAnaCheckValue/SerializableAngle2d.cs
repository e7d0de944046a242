/*
 * Wraps a single angle so it can be written to XML as the element Angle and turned into an
 * Angle2d. The number lives in a CheckDoubleAngleFull created with 0. Assignments, including those
 * made during XML deserialization, go through that object's Data property.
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
    /// SerializableAngle2d
    /// </summary>
    [Serializable]
    public class SerializableAngle2d
    {
        [XmlElement(ElementName = "Angle")]
        public double Angle
        {
            get { return this.moCheckAngle.Data; }
            set { this.moCheckAngle.Data = value; }
        }

        [NonSerialized]
        private CheckDoubleContAna moCheckAngle = new CheckDoubleAngleFull(0);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SerializableAngle2d() { }

        /// <summary>
        /// チェック処理
        /// </summary>
        public void CheckData()
         { }

        /// <summary>
        /// シンシャローコピー
        /// </summary>
        public void Copy(SerializableAngle2d obj)
        {
            this.Angle = obj.Angle;
        }

        public void Copy(IRAngle2d oAngle2d)
        {
            // Only the angle number is taken from the source.
            this.Angle = oAngle2d.Angle;
        }

        public Angle2d Angle2d()
        {
            // Builds a new Angle2d from the current number on each call.
            return new Angle2d(this.Angle);
        }
    }
}
