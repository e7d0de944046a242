/*
 * Holds one boolean inclination condition for over-pin calculations, with copy, clone and a shared
 * static default. The CheckBool field is not serialized. Its value is persisted through the
 * InclinationFlag XML element, which reads and writes that same CheckBool's Data.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    /// <summary>
    /// オーバーピン計算条件
    /// </summary>
    [Serializable]
    public class OverPinCond
    {
        /// <summary>
        /// 規定以下の傾き検査
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckInclinationFlag =
            new CheckBool(false);

        /// <summary>
        /// 規定以下の傾きチェック値
        /// </summary>
        public CheckBool CheckInclinationFlag
        {
            get
            {
                // Returns the same CheckBool instance each time, so a change made through it is
                // also seen through InclinationFlag.
                return this.moCheckInclinationFlag;
            }
        }

        /// <summary>
        /// 規定以下の傾きチェック値_2_4_0以前
        /// </summary>
        [XmlElement(ElementName = "InclinationFlag")]
        public bool InclinationFlag
        {
            get
            {
                return this.moCheckInclinationFlag.Data;
            }
            set
            {
                this.moCheckInclinationFlag.Data = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OverPinCond()
        {

        }
        /// <summary>
        /// 値のチェック
        /// </summary>
        public void CheckData()
        {

        }
        /// <summary>
        /// 値の複製を行います
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(OverPinCond obj)
        {
            // Only the boolean value is copied. This instance keeps its own CheckBool object.
            this.InclinationFlag = obj.InclinationFlag;
        }
        /// <summary>
        /// 自身のインスタンスを新たに生成し、自身と同じ値を代入して、返却
        /// </summary>
        /// <returns>自身のクローン</returns>
        public OverPinCond Clone()
        {
            OverPinCond oOverPinCond = new OverPinCond();
            oOverPinCond.Copy(this);
            return oOverPinCond;
        }
        /// <summary>
        /// デフォルトインスタンス
        /// </summary>
        private static readonly OverPinCond Default = new OverPinCond();
        /// <summary>
        /// 新しいデフォルトインスタンスを返す
        /// </summary>
        /// <returns>クローンのデフォルトインスタンス</returns>
        public static OverPinCond NewDefault()
        {
            // Callers always get a clone, so editing the returned object leaves the shared default
            // unchanged.
            return Default.Clone();
        }
        /// <summary>
        /// 自身のインスタンスを、デフォルトオブジェクトに複製
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the static default shared by all instances, so every later NewDefault
            // returns this instance's value.
            Default.Copy(this);
        }
    }
}
