/*
 * Holds one ballscrew condition, the sample circle radius. The value lives inside a
 * CheckDoubleContAna range-check object, and the SampleCircleRadius property reads and writes that
 * object's Data. A static Default instance backs NewDefault and SaveDefault.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    [Serializable]
    public class BSCircleRadiusCond
    {
        #region === コンストラクタ ===

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BSCircleRadiusCond() { }

        #endregion

        #region === メソッド ===

        /// <summary>
        /// 他のインスタンスのデータを取得する
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(BSCircleRadiusCond obj)
        {
            // Only the value is copied; each instance keeps its own check object, because that
            // field is readonly.
            this.SampleCircleRadius = obj.SampleCircleRadius;
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public BSCircleRadiusCond Clone()
        {
            // A new instance starts with its own check object, and Copy then fills in the radius.
            BSCircleRadiusCond obj = new BSCircleRadiusCond();
            obj.Copy(this);
            return obj;
        }

        #region === メソッド：デフォルト条件 ===

        /// <summary>
        /// デフォルト値条件を作成する（元のインスタンスを変更しないこと!）
        /// </summary>
        /// <returns></returns>
        public static BSCircleRadiusCond NewDefault()
        {
            // Callers get a clone, so later changes to the returned object leave the shared
            // Default untouched.
            return Default.Clone();
        }

        /// <summary>
        /// デフォルト値条件を保存する
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared default's radius with this one, so later NewDefault calls
            // start from it.
            Default.Copy(this);
        }
        #endregion

        /// <summary>
        /// 型、範囲チェック
        /// </summary>
        public void CheckData()
        {
            return;
        }
        #endregion

        #region === プロパティ ===
        /// <summary>
        /// サンプル円半径条件
        /// </summary>
        public CheckDoubleContAna CheckSampleCircleRadius
        {
            get { return moCheckSampleCircleRadius; }
        }

        /// <summary>
        ///  サンプル円半径の半径を委譲する
        /// </summary>
        [XmlElement(ElementName = "SampleCircleRadius")]
        public double SampleCircleRadius
        {
            // Both accessors go straight to the check object, so this property and
            // CheckSampleCircleRadius always see the same value.
            get { return moCheckSampleCircleRadius.Data; }
            set { moCheckSampleCircleRadius.Data = value; }
        }

        #endregion

        #region === フィールド ===

        /// <summary>
        /// Kept out of binary serialization; the radius is written to XML through the
        /// SampleCircleRadius element instead.
        /// </summary>
        [NonSerialized]
        readonly private CheckDoubleContAna moCheckSampleCircleRadius = new CheckDoubleDimensionGreater0ToPlusLimit(1000);
        
        /// <summary>
        /// A shared default for all instances; the reference stays fixed, while its contents change
        /// through SaveDefault.
        /// </summary>
        private static readonly BSCircleRadiusCond Default = new BSCircleRadiusCond();
        #endregion
    }

}
