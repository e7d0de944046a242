/*
 * Holds one asphere coefficient as text in an exponential-format checker that starts from "0". The
 * text is what is serialized and copied, and CoefficientToDouble gives the numeric value the
 * calculation uses.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    /// <summary>
    /// 係数条件設定
    /// </summary>
    [Serializable]
    public class CoefficientCond
    {
        /// <summary>
        /// 係数(例：±1.0e±2)
        /// </summary>
        [NonSerialized]
        private readonly CheckStringExponentialFull moCheckCoefficient = new CheckStringExponentialFull("0", 1, 256);

        /// <summary>
        /// 係数
        /// </summary>
        public CheckStringExponentialFull CheckCoefficient { get { return moCheckCoefficient; } }

        [XmlElement("Coefficient")]
        public string Coefficient
        {
            get { return moCheckCoefficient.Data; }
            set { moCheckCoefficient.Data = value; }
        }

        /// <summary>
        /// AsphereNominalCalcManager reads the coefficient only through this property, once per
        /// term for every point.
        /// </summary>
        public double CoefficientToDouble { get { return moCheckCoefficient.ToDouble; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoefficientCond()
        {
            
        }

        /// <summary>
        /// 各データのチェック
        /// </summary>
        public void CheckData()
        {
            // Any CheckValueException thrown here is caught by AsphereCoefficientCond.CheckData
            // and rethrown as a TimsErrorException with the slot position.
            this.CheckCoefficient.CheckDataToDouble();
        }

        /// <summary>
        /// 他のオブジェクトの値をコピーする
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(CoefficientCond obj)
        {
            //係数
            this.Coefficient = obj.Coefficient;
        }
    }
}
