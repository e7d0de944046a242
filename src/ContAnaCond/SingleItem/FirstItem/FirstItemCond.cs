/*
 * Holds the settings for a first item: an on/off flag, a circular cone constant and a radius, each
 * kept in its own check object that is left out of serialization, while the public properties
 * carry the values into XML. The string properties are read and written as text, and their double
 * forms come from the check objects' conversion. CheckData validates the cone constant before the
 * radius, and turns a CheckValueException from either into a TimsErrorException with a different
 * error code. Copy moves the three stored values across from another instance.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem
{
    [Serializable]
    public class FirstItemCond
    {
        /// <summary>
        /// One static logger is shared by every instance and is named after the declaring type,
        /// found by reflection. CheckData uses it.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 有効チェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckEffective = new CheckBool(true);
        /// <summary>
        /// 有効チェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckBool CheckEffective { get { return moCheckEffective; } }
        /// <summary>
        /// 有効
        /// </summary>
        [XmlElement("Effective")]
        public bool Effective
        {
            // Effective reads and writes the Data of a check object that was created with true.
            get { return moCheckEffective.Data; }
            set { moCheckEffective.Data = value; }
        }

        /// <summary>
        /// 円錐定数チェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckStringExponentialFull moCheckCircularConeConst = new CheckStringExponentialFull("-1", 1, 256);
        /// <summary>
        /// 円錐定数(-1以下の値)
        /// </summary>
        [XmlElement("CircularConeConst")]
        public string CircularConeConst
        {
            get { return moCheckCircularConeConst.Data; }
            set { moCheckCircularConeConst.Data = value; }
        }
        /// <summary>
        /// 円錐定数チェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckStringExponentialFull CheckCircularConeConst { get { return moCheckCircularConeConst; } }
        /// <summary>
        /// 円錐定数(doubleに変換したデータ)
        /// </summary>
        public double CircularConeConstToDouble
        {
            get { return moCheckCircularConeConst.ToDouble; }
        }

        /// <summary>
        /// 半径チェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckStringExponentialFullZeroUnit moCheckRadius = new CheckStringExponentialFullZeroUnit("1", 1, 256, UnitManager.E_ValueType.Dimension);
        /// <summary>
        /// 半径(0以上)
        /// </summary>
        [XmlElement("Radius")]
        public string Radius
        {
            get { return moCheckRadius.Data; }
            set { moCheckRadius.Data = value; }
        }
        /// <summary>
        /// 半径チェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckStringExponentialFullZeroUnit CheckRadius { get { return moCheckRadius; } }
        /// <summary>
        /// 半径(doubleに変換したデータ)
        /// </summary>
        public double RadiusToDouble
        {
            get { return moCheckRadius.ToDouble; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FirstItemCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            try
            {
                // 円錐定数
                {
                    // The cone constant is checked first. If both values are invalid, only
                    // E0126001 is thrown and the radius is never checked.
                    moCheckCircularConeConst.CheckDataToDouble();
                }
            }
            catch (CheckValueException ex)
            {
                // The original CheckValueException is kept as the inner exception, so callers get
                // the error code and the detail together.
                throw new TimsErrorException("E0126001", ex);
            }

            try
            {
                // 半径
                {
                    // The radius is reached only after the cone constant has passed its check.
                    moCheckRadius.CheckDataToDouble();
                }
            }
            catch (CheckValueException ex)
            {
                // E0126002 marks a radius failure, as distinct from the cone constant's E0126001.
                throw new TimsErrorException("E0126002", ex);
            }

            // 0判定
            if (JudgeConstant.IsZero(CircularConeConstToDouble))
            {
                // A cone constant of zero is not an error. It is only logged at debug level, and
                // CheckData returns normally.
                moTimsLog.Debug("K:" + CircularConeConst + " is Zero");
            }

        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj">FirstItemCondデータ</param>
        public void Copy(FirstItemCond obj)
        {
            // Values are assigned through the properties, so they land in this object's own check
            // objects. Nothing is shared with obj, and obj must not be null.
            this.Effective = obj.Effective;
            this.CircularConeConst = obj.CircularConeConst;
            this.Radius = obj.Radius;
        }
    }
}
