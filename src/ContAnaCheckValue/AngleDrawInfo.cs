/*
 * Keeps two 2D lines and their crossing point in XML-serializable wrappers. The wrapper properties
 * recreate their backing objects when these are null, and the IRLine2d properties convert to and
 * from those wrappers. Both non-default constructors copy the lines in and then compute the
 * crossing point. Any calculation failure is rethrown as a TimsErrorException, so construction
 * fails.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    /// <summary>
    /// AngleDrawInfo
    /// </summary>
    [Serializable]
    public class AngleDrawInfo
    {
        [XmlElement(ElementName = "SerializableLine1")]
        public SerializableLine2d SerializableLine1
        {
            // If the field was set to null, a fresh empty line is created and kept here, so
            // callers never see null.
            get { return this.moSerializableLine1 ?? (this.moSerializableLine1 = new SerializableLine2d()); }
            set { this.moSerializableLine1 = value; }
        }

        [XmlIgnore]
        public IRLine2d Line1
        {
            get { return this.SerializableLine1.Line2d(); }
            // The value is passed to Copy on the existing wrapper instead of replacing it.
            set { this.SerializableLine1.Copy(value); }
        }

        [XmlElement(ElementName = "SerializableLine2")]
        public SerializableLine2d SerializableLine2
        {
            get { return this.moSerializableLine2 ?? (this.moSerializableLine2 = new SerializableLine2d()); }
            set { this.moSerializableLine2 = value; }
        }

        [XmlIgnore]
        public IRLine2d Line2
        {
            get { return this.SerializableLine2.Line2d(); }
            set { this.SerializableLine2.Copy(value); }
        }

        public SerializablePoint2d CrossPoint
        {
            // There is no setter, so the point changes only through Copy on the returned object.
            get { return this.moCrossPoint ?? (this.moCrossPoint = new SerializablePoint2d()); }
        }

        /// <summary>
        /// The backing fields are excluded from binary serialization; XML goes through the public
        /// properties.
        /// </summary>
        [NonSerialized]
        private SerializableLine2d moSerializableLine1 = new SerializableLine2d();

        [NonSerialized]
        private SerializableLine2d moSerializableLine2 = new SerializableLine2d();

        [NonSerialized]
        private SerializablePoint2d moCrossPoint = new SerializablePoint2d();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AngleDrawInfo() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AngleDrawInfo(SerializableLine2d oLine1, SerializableLine2d oLine2)
        {
            this.SerializableLine1.Copy(oLine1);
            this.SerializableLine2.Copy(oLine2);
            try
            {
                // Both lines must be copied first, because the fallback below reads
                // SerializableLine1.StartPoint.
                this.CrossPoint.Copy(Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint.CrossPoint_LineLine.Calc(oLine1.Line2d(), oLine2.Line2d()));
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException ex)
            {
                string sErrorCode = string.Empty;
                // For parallel lines, the first line's start point is copied into the cross point
                // and a specific code is set. Other errors keep the empty code. The exception is
                // always wrapped and rethrown.
                if (ex.ErrorCode.Equals(Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint.CalcPointErrorCode_CrossPoint.ParallelLine))
                {
                    this.CrossPoint.Copy(this.SerializableLine1.StartPoint);
                    sErrorCode = "E0112600";
                }
                throw new TimsErrorException(sErrorCode, ex);
            }

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AngleDrawInfo(AngleDrawInfo oObj)
        {
            this.SerializableLine1.Copy(oObj.SerializableLine1);
            this.SerializableLine2.Copy(oObj.SerializableLine2);

            try
            {
                this.CrossPoint.Copy(Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint.CrossPoint_LineLine.Calc(this.SerializableLine1.Line2d(), this.SerializableLine2.Line2d()));
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException ex)
            {
                string sErrorCode = string.Empty;
                // Here the code stays empty even for parallel lines; the exception is still
                // rethrown in every case.
                if (ex.ErrorCode.Equals(Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint.CalcPointErrorCode_CrossPoint.ParallelLine))
                {
                    this.CrossPoint.Copy(this.SerializableLine1.StartPoint);
                }
                throw new TimsErrorException(sErrorCode, ex);
            }
            
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        public void CheckData()
        {
            // The parts are checked in order, so if one check throws, the later parts are not
            // checked.
            this.SerializableLine1.CheckData();
            this.SerializableLine2.CheckData();
            this.CrossPoint.CheckData();
        }

        /// <summary>
        /// シンシャローコピー
        /// </summary>
        public void Copy(AngleDrawInfo obj)
        {
            this.SerializableLine1.Copy(obj.SerializableLine1);
            this.SerializableLine2.Copy(obj.SerializableLine2);
            // The cross point is copied as stored and is not recomputed from the two lines.
            this.CrossPoint.Copy(obj.CrossPoint);
        }
    }
}
