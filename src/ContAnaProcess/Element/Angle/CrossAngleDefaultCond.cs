/*
 * Holds the default conditions for the cross-angle analysis: display flags, the angle calculation
 * condition, and three result parameters for the cross, complementary and supplementary angle. The
 * constructor switches five display flags off and registers the parameters. Copy and the XML
 * setter for the parameter list write values into these existing objects instead of replacing
 * them. A static Default instance serves as the template: NewDefault clones it, and SaveDefault
 * copies the current conditions into it, so later NewDefault calls return the saved values.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle
{
    /// <summary>
    /// クロス角　デフォルト条件
    /// </summary>
    [Serializable]
    public class CrossAngleDefaultCond
        : ContAnaProcessDefaultCond
    {
        #region フィールド

        /// <summary>
        /// 表示条件リスト
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 角度 半径変換条件リスト
        /// </summary>
        [NonSerialized]
        private CrossAngleCalcCond moCrossAngleCalcCond = new CrossAngleCalcCond();
        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 表示条件設定のシリアライズプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            // NonSerialized on the backing field affects only binary formatting, so XmlSerializer
            // still writes the value through this public property under DisplayCondArray.
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        /// <summary>
        /// 角度変換条件のシリアライズプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CrossAngleCalcCond")]
        public CrossAngleCalcCond CrossAngleCalcCond
        {
            get { return this.moCrossAngleCalcCond; }
            set { this.moCrossAngleCalcCond = value; }
        }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CrossAngleDefaultCond()
        {

            // These five flags are set off here, so every new default, including the static
            // Default, starts with them hidden.
            this.DisplayCondArray.ElementLabel.DisplayFlag = false; //要素ラベルは存在しないので固定
            this.DisplayCondArray.Leader.DisplayFlag = false;       //引き出し線は存在しないので固定
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;//計算点表示は計算点がないので固定:なしに
            this.DisplayCondArray.GeometricFigure.DisplayFlag = false;       //図形表示は存在しないので固定
            this.DisplayCondArray.CalcPoint.DisplayFlag = false;    //中心点は存在しないので固定

            //パラメータリスト
            this.ParameterList.Add(E_ParameterType.CrossAngle, new ValueCrossAngle());
            // These three keys are the entries that Copy and SerializeOnly_ParameterList look up
            // by key. Any other key coming from a source throws KeyNotFoundException.
            this.ParameterList.Add(E_ParameterType.ComplementaryAngle, new ValueComplementaryAngle());
            this.ParameterList.Add(E_ParameterType.SupplementaryAngle, new ValueSupplementaryAngle());
           
        }

        #region Copy
        /// <summary>
        /// アドレス渡し禁止
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // oCopyTo holds the source, and a source of any other type throws
            // InvalidCastException. Values are copied into this instance's existing objects rather
            // than taking over the source's references.
            CrossAngleDefaultCond oCopyTo = (CrossAngleDefaultCond)oContAnaProcessDefaultCond;
            this.DisplayCondArray.Copy(oCopyTo.DisplayCondArray);
            this.CrossAngleCalcCond.Copy(oCopyTo.CrossAngleCalcCond);
            foreach (E_ParameterType eParameterType in oCopyTo.ParameterList.Keys)
            {
                // Only keys present in the source are copied. A source key missing here throws,
                // and keys that exist only here keep their current values.
                this.ParameterList[eParameterType].Copy(oCopyTo.ParameterList[eParameterType]);
            }
        }

        /// <summary>
        /// データをチェック
        /// </summary>
        public override void CheckData()
        {
            // The check runs from the base through the display flags and the calculation condition
            // to every parameter value.
            base.CheckData();
            this.DisplayCondArray.CheckData();
            this.CrossAngleCalcCond.CheckData();
            foreach (KeyValuePair<E_ParameterType, ParameterValue> item in this.ParameterList)
            {
                item.Value.CheckData();
            }
        }
        #endregion Copy

        #region static
        /// <summary>
        /// デフォルト値
        /// </summary>
        private static readonly CrossAngleDefaultCond Default = new CrossAngleDefaultCond();

        /// <summary>
        /// 新しいデフォルト条件情報を生成
        /// </summary>
        /// <returns>CrossAngleDefaultCond</returns>
        public static CrossAngleDefaultCond NewDefault()
        {
            // Callers get a clone rather than the shared Default object itself.
            return (CrossAngleDefaultCond)Default.Clone();
        }

        /// <summary>
        /// デフォルト条件として保存
        /// </summary>
        public override void SaveDefault()
        {
            // Overwrites the shared template in place, so every later NewDefault call clones the
            // saved values.
            CrossAngleDefaultCond.Default.Copy(this);
        }
        #endregion static

        #region プロパティ
        /// <summary>
        /// 条件リソースのキー
        /// リソースファイルピックアップ用
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_CrossAngle"; }
        }

        /// <summary>
        /// パラメータのリスト
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            set
            {
                // Deserialised values are copied into the entries created by the constructor
                // instead of replacing the dictionary. An XML key not among them throws, and keys
                // absent from the XML keep their defaults.
                foreach (E_ParameterType eParameterType in value.Keys)
                {
                    this.moParameterList[eParameterType].Copy(value[eParameterType]);
                }
            }
            get
            {
                // Returns the live dictionary, so serialisation writes the current entries under
                // ParameterList.
                return this.moParameterList;
            }
        }

        /// <summary>
        /// 結果リスト
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// パラメータのリスト
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get
            {
                // This property is excluded from XML, so the dictionary is written only once,
                // through SerializeOnly_ParameterList.
                return moParameterList;
            }
        }
        #endregion プロパティ
    }
}
