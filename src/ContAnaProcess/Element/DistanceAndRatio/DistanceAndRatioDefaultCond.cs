/*
 * Holds the default settings for the distance-ratio method: display flags, a calculation condition
 * and a parameter table keyed by E_ParameterType. A private static Default instance serves as the
 * shared template. NewDefault hands out clones of it, and SaveDefault copies an instance's values
 * back into it, so later NewDefault calls start from the saved values. Copy and the XML setter for
 * the parameter table both copy into existing entries by key, so the seven parameter objects
 * created in the constructor keep their types.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Ratio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    /// <summary>
    /// 距離比算出法デフォルト条件クラス
    /// </summary>
    [Serializable]
    public class DistanceAndRatioDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// Built once at type initialization through the public constructor, so its starting values
        /// are exactly the constructor's; SaveDefault later overwrites them in place.
        /// </summary>
        private static readonly DistanceAndRatioDefaultCond Default = new DistanceAndRatioDefaultCond();

        /// <summary>表示条件</summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        /// <summary>算出条件</summary>
        [NonSerialized]
        private DistanceAndRatioCalcCond moDistanceAndRatioCalcCond = new DistanceAndRatioCalcCond();

        /// <summary>パラメータテーブル</summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DistanceAndRatioDefaultCond()
        {
            // 各表示の表示・非表示設定
            DisplayCondArray.ElementLabel.DisplayFlag = true;
            // Instance field initializers run before this body, so DisplayCondArray and
            // ParameterList already hold empty objects when these flags and entries are set.
            DisplayCondArray.Leader.DisplayFlag = true;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            DisplayCondArray.GeometricFigure.DisplayFlag = true;
            DisplayCondArray.CalcPoint.DisplayFlag = true;

            // パラメータテーブルにデフォルトパラメータを設定
            ParameterList.Add(E_ParameterType.RatioOfDistance, new ValueRatioOfDistance());
            // Seven entries in all, each with its own value type; every later copy by key relies
            // on these objects already existing.
            ParameterList.Add(E_ParameterType.DistanceA1, new ValueDistanceA1());
            ParameterList.Add(E_ParameterType.DistanceA2, new ValueDistanceA2());
            ParameterList.Add(E_ParameterType.X, new ValueX());
            ParameterList.Add(E_ParameterType.Z, new ValueZ());
            ParameterList.Add(E_ParameterType.A, new ValueA());
            ParameterList.Add(E_ParameterType.R, new ValueR());

            // 寸法線が表示されるパラメータ項目
            ParameterList[E_ParameterType.RatioOfDistance].DimensionLineVisibled = true;
            // Only the ratio and the two distance parameters are switched to show a dimension line
            // here; X, Z, A and R keep what their own types set.
            ParameterList[E_ParameterType.DistanceA1].DimensionLineVisibled = true;
            ParameterList[E_ParameterType.DistanceA2].DimensionLineVisibled = true;
        }

        #region "Attribute"
        /// <summary>XML格納用 表示条件</summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        /// <summary>XML格納用 算出条件</summary>
        [XmlElement(ElementName = "DistanceAndRatioCalcCond")]
        public DistanceAndRatioCalcCond DistanceAndRatioCalcCond
        {
            get { return moDistanceAndRatioCalcCond; }
            set { this.moDistanceAndRatioCalcCond = value; }
        }

        /// <summary>
        /// Serialize
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }
            set
            {
                // XML values are copied into the entries made by the constructor instead of
                // replacing the dictionary, so every key read must already be one of those seven.
                foreach (var key in value.Keys)
                {
                    this.moParameterList[key].Copy(value[key]);
                }
            }
        }

        /// <summary>パラメータテーブル</summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList 
        { 
            // No setter, so the dictionary instance itself cannot be swapped; [XmlIgnore] leaves
            // XML handling to SerializeOnly_ParameterList.
            get { return this.moParameterList; }
        }
        #endregion

        #region "Method"
        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond"></param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // The base part is copied first, before the subclass fields.
            base.Copy(oContAnaProcessDefaultCond); 
            
            // The cast requires a DistanceAndRatioDefaultCond and throws InvalidCastException for
            // any other ContAnaProcessDefaultCond subclass.
            DistanceAndRatioDefaultCond oCopyTarget = (DistanceAndRatioDefaultCond)oContAnaProcessDefaultCond;

            // 表示条件
            this.DisplayCondArray.Copy(oCopyTarget.DisplayCondArray);

            // 算出条件
            this.DistanceAndRatioCalcCond.Copy(oCopyTarget.DistanceAndRatioCalcCond);

            // パラメータテーブル
            foreach (var key in oCopyTarget.ParameterList.Keys)
            {
                // Only keys present in the source are copied; keys it lacks keep their current
                // values here.
                this.ParameterList[key].Copy(oCopyTarget.ParameterList[key]);
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            // 親クラス
            base.CheckData();

            // 表示条件
            this.DisplayCondArray.CheckData();

            // 算出条件
            this.DistanceAndRatioCalcCond.CheckData();

            // パラメータテーブル
            foreach (var key in this.ParameterList)
            {
                // Each parameter validates itself after the display and calculation conditions
                // have been checked.
                key.Value.CheckData();
            }
        }

        /// <summary>
        /// デフォルトパラメータを取得する
        /// </summary>
        /// <returns></returns>
        public static DistanceAndRatioDefaultCond NewDefault()
        {
            // Callers receive a clone rather than the shared template itself; the cast assumes
            // Clone returns this type.
            return (DistanceAndRatioDefaultCond)Default.Clone();
        }

        /// <summary>
        /// デフォルトの情報を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Copies this instance's values into the shared template in place; the readonly
            // Default reference itself never changes.
            Default.Copy(this);
        }

        /// <summary>リソース：解析グループ名</summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_DistanceAndRatio"; }
        }
        #endregion
    }
}
