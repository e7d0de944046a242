/*
 * Holds the X and Z values used by the X/Z-based rotation processes, each stored inside a
 * check-value object built with a limit of 1000. It exposes them both as plain doubles for XML and
 * as the check objects themselves. A private static Default instance, zero in both values, is the
 * template: NewDefault clones it, SaveDefault overwrites it from an instance, and Clone goes
 * through Copy, which moves only the two numbers.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// 回転XZ値設定条件
    /// </summary>
    [Serializable]
    public class RotationXZValueSetCond
    {
        ////////////////////////////////////////
        // XZ値チェック値
        ////////////////////////////////////////
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckXValue
            = new CheckDoubleXMinusLimitToPlusLimit(
                1000); // 設定できるXZ値の最大値を1000とする

        /// <summary>
        /// X値チェック用
        /// </summary>
        public CheckDoubleContAna CheckXValue
        {
            get
            {
                return moCheckXValue;
            }
        }

        /// <summary>
        /// X値
        /// </summary>
        [XmlElement(ElementName = "XValue")]
        public double XValue
        {
            get
            {
                // X has no field of its own: reads and writes go straight to the check object's
                // Data, so XML serialization of XValue passes through that object too.
                return moCheckXValue.Data;
            }
            set
            {
                moCheckXValue.Data = value;
            }
        }

        /// <summary>
        /// The Z check object works the same way as the X one, and its limit is also 1000.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckZValue
            = new CheckDoubleZMinusLimitToPlusLimit(
                1000); // 設定できるXZ値の最大値を1000とする

        /// <summary>
        /// Z値チェック用
        /// </summary>
        public CheckDoubleContAna CheckZValue
        {
            get
            {
                return moCheckZValue;
            }
        }

        /// <summary>
        /// Z値
        /// </summary>
        [XmlElement(ElementName = "ZValue")]
        public double ZValue
        {
            get
            {
                // Z likewise lives only in its check object's Data.
                return moCheckZValue.Data;
            }
            set
            {
                moCheckZValue.Data = value;
            }
        }

        /// <summary>
        /// 規定値の定義
        /// </summary>
        private static readonly RotationXZValueSetCond
            Default = new RotationXZValueSetCond();//全て0

        /// <summary>
        /// 値の検査処理
        /// </summary>
        public void CheckData()
        {

        }

        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(RotationXZValueSetCond obj)
        {
            // Only the two numbers are copied, and each instance keeps its own check objects.
            XValue = obj.XValue;
            ZValue = obj.ZValue;
        }

        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public RotationXZValueSetCond Clone()
        {
            var oInstance = new RotationXZValueSetCond();
            oInstance.Copy(this);
            // The clone gets new check objects holding the same two values, so later edits to
            // either instance do not reach the other.
            return oInstance;
        }

        /// <summary>
        /// 規定値を作成する
        /// </summary>
        public static RotationXZValueSetCond NewDefault()
        {
            // Every call returns a separate instance, so changes to a process's condition reach
            // Default only through SaveDefault.
            return Default.Clone();
        }

        /// <summary>
        /// ユーザーデフォルトとして保存
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared template, so every later NewDefault in any process using this
            // type starts from these values.
            Default.Copy(this);
        }
    }
}
