/*
 * Holds a 2D angle inside a serializable wrapper, together with a flag that records whether the
 * angle has been set. XML serialization writes the wrapper as the SerializableAngle2d element and
 * ignores the IRAngle2d view. Reading that view goes through the wrapper and throws unless
 * IsSetAngle is true.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    /// <summary>
    /// 角度
    /// </summary>
    [Serializable]
    public class Angle2dInfo
    {
        /// <summary>
        /// 是否设置了角度
        /// </summary>
        private bool mtSetAngle;
        /// <summary>
        /// 角度信息
        /// </summary>
        private SerializableAngle2d moSerializableAngle = new SerializableAngle2d();

        /// <summary>
        /// 角度
        /// </summary>
        /// <param name="value"></param>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableAngle2d")]
        public SerializableAngle2d SerializableAngle2d
        {
            get
            {
                return moSerializableAngle;
            }
            set
            {
                moSerializableAngle = value;
            }
        }
        /// <summary>
        /// 角度
        /// </summary>
        /// <param name="value"></param>
        [System.Xml.Serialization.XmlIgnore]
        public Calc2d.Element.IRAngle2d Angle2d
        {
            get
            {
                // Setting Angle2d does not raise this flag, so IsSetAngle must also be set to true
                // before this getter returns a value.
                if (mtSetAngle == false)
                {
                    throw new ArgumentException("Program Miss Angle2dInfo Angle2d Get");
                }
                return moSerializableAngle.Angle2d();
            }
            set
            {
                moSerializableAngle.Copy(value);
            }
        }
        /// <summary>
        /// 是否设置了角度
        /// </summary>
        public bool IsSetAngle
        {
            get
            {
                return this.mtSetAngle;
            }
            set
            {
                this.mtSetAngle = value;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="oAngle"></param>
        public void Copy(Angle2dInfo oAngle)
        {
            this.IsSetAngle = oAngle.IsSetAngle;
            // When the source has no angle, only the flag is copied, and this object's earlier
            // angle data stays in its wrapper.
            if (oAngle.IsSetAngle)
            {
                this.SerializableAngle2d.Copy(oAngle.SerializableAngle2d);
            }
        }
    }
}
