/*
 * Holds one Z value for a rotation setting, kept inside a Z-axis check-value object whose Data the
 * XML-visible ZValue property reads and writes. A private static Default instance acts as a
 * template. NewDefault hands out a clone of it, and SaveDefault copies the current value back into
 * it. So each NewDefault call after a SaveDefault starts from the last saved Z value.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet
{
    /// <summary>
    /// 回転Z値設定+のデータ条件
    /// </summary>
    [Serializable()]
    public class RotationZValueSetCond
    {
        // Property -------------------------------------------
        // --フィールド

        //Zの指定値
        [NonSerialized]
        private readonly ContAnaCheckValue.CheckDoubleContAna moCheckZValue = new ContAnaCheckValue.ZAxis.CheckDoubleZMinusLimitToPlusLimit(0.0);

        /// <summary>
        /// 指定したZの値ゲッター
        /// </summary>
        /// <returns>Zの値</returns>
        public ContAnaCheckValue.CheckDoubleContAna CheckZValue
        {
            get { return moCheckZValue; }
        }

        /// <summary>
        /// Zの値プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ZValue")]
        public double ZValue
        {
            get
            {
                // ZValue has no storage of its own; both accessors go through the wrapper's Data.
                return moCheckZValue.Data;
            }
            set
            {
                moCheckZValue.Data = value;
            }
        }


        // Method -------------------------------------------
        // --コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RotationZValueSetCond()
        {


        }


        // --パブリック

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
           
        }

        public void Copy(RotationZValueSetCond obj)
        {
            // Only ZValue is transferred, because it is the sole piece of data this class holds.
            ZValue = obj.ZValue;
        }

        public RotationZValueSetCond Clone()
        {
            // Clone is a new instance plus Copy, so the result shares no wrapper object with the
            // source.
            RotationZValueSetCond obj = new RotationZValueSetCond();

            obj.Copy(this);
            return obj;
        }

        public static RotationZValueSetCond NewDefault()
        {
            // Callers get a copy, so changing the returned object leaves Default untouched until
            // SaveDefault is called.
            return Default.Clone();
        }

        public void SaveDefault()
        {
            // Overwrites the template's Z value with this instance's, which affects every later
            // NewDefault.
            Default.Copy(this);
        }




        // Other -------------------------------------------

        /// <summary>
        /// RotationZValueCond用デフォルトパラメータ
        /// </summary>
        private static readonly RotationZValueSetCond Default = new RotationZValueSetCond();
    }
}
