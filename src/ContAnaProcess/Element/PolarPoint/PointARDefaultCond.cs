/*
 * Holds the default display flags and the five polar point parameter values for the point
 * analysis. A private static Default instance acts as the shared template: NewDefault returns a
 * clone of it, and SaveDefault copies an instance's settings back into it, so later NewDefault
 * calls see the saved values. Both fields are written to XML through public properties. On
 * loading, the parameter dictionary is filled by copying into the entries the constructor created,
 * while the display array is replaced.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint
{
    using System;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
    using Brasanor.Selrazo.Tims.SerializationTools.Collections;
    using System.Xml.Serialization;

    /// <summary>
    /// 点極座標計算解析既定条件クラス
    /// </summary>
    [Serializable]
    public class PointARDefaultCond
        : ContAnaProcessDefaultCond
    {
        #region 表示条件

        /// <summary>
        /// 表示条件
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 表示条件のシリアライズ用
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            // The setter swaps in the deserialized array as a whole, unlike the parameter list,
            // which keeps its constructor-made values.
            set { this.moDisplayCondArray = value; }
        }
        #endregion

        #region パラメータリスト

        /// <summary>
        /// パラメータリスト【key:要素種別，Value:要素】
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// パラメータリスト【key:要素種別，Value:要素】のシリアライズ用
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }
            set
            {
                // Every loaded key must be one of the five added in the constructor, since the
                // indexer is used; loaded values are copied into those existing parameter objects.
                foreach (var eParameterType in value.Keys)
                {
                    this.moParameterList[eParameterType].Copy(value[eParameterType]);
                }
            }
        }

        /// <summary>
        ///パラメータリスト【key:要素種別，Value:要素】
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return this.moParameterList; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointARDefaultCond()
        {
            // 初期値を設定する
            // 表示条件
            {
                // These five flags set the initial display state; GeometricFigure is the only one
                // off.
                this.DisplayCondArray.ElementLabel.DisplayFlag = true;
                this.DisplayCondArray.Leader.DisplayFlag = true;
                this.DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
                this.DisplayCondArray.GeometricFigure.DisplayFlag = false;
                this.DisplayCondArray.CalcPoint.DisplayFlag = true;
            }

            // パラメータ
            {
                // The parameter list always starts with these five keys, which Copy and the XML
                // setter rely on when they index by type.
                this.moParameterList.Add(
                        E_ParameterType.PolarA,
                        new ValuePolarA());

                this.moParameterList.Add(
                        E_ParameterType.PolarR,
                        new ValuePolarR());

                this.moParameterList.Add(
                        E_ParameterType.PolarPP,
                        new ValuePolarPP());

                this.moParameterList.Add(
                        E_ParameterType.PolarParallelism,
                        new ValuePolarParallelism());

                this.moParameterList.Add(
                        E_ParameterType.StandardDeviation,
                        new ValueStandardDeviation());
            }
        }
        #endregion

        #region 基幹処理

        #region データ反映

        /// <summary>
        /// データ反映
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元データ</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // 親を反映する
            base.Copy(oContAnaProcessDefaultCond);

            // 反映先データ
            PointARDefaultCond oPointARDefaultCond = (PointARDefaultCond)oContAnaProcessDefaultCond;

            // 表示条件
            this.DisplayCondArray.Copy(oPointARDefaultCond.DisplayCondArray);

            // パラメータリスト
            foreach (var eType in oPointARDefaultCond.ParameterList.Keys)
            {
                // Walks the source's keys and indexes this list with them, so both must hold the
                // same parameter types; the cast above throws InvalidCastException for any other
                // ContAnaProcessDefaultCond type.
                this.ParameterList[eType].Copy(oPointARDefaultCond.ParameterList[eType]);
            }
        }
        #endregion

        #region チェックデータ

        /// <summary>
        /// チェックデータ
        /// </summary>
        public override void CheckData()
        {
            // 親のチェックデータ
            base.CheckData();

            // 表示条件
            this.DisplayCondArray.CheckData();

            // パラメータリスト
            foreach (var cParameter in this.ParameterList)
            {
                // Each parameter value checks itself after the base data and the display flags.
                cParameter.Value.CheckData();
            }
        }
        #endregion
        #endregion

        #region 新規作成

        /// <summary>
        /// 既定値データを新規作成する
        /// </summary>
        /// <returns>既定値データ</returns>
        public static PointARDefaultCond NewDefault()
        {
            // The result is cast back from Clone, which is not declared in this class; callers get
            // an instance built from the current Default, including anything saved through
            // SaveDefault.
            return (PointARDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 既定値に保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Copy writes into the static Default instance, so the change affects every later
            // NewDefault call in the process, not just this instance.
            Default.Copy(this);
        }
        #endregion

        #region キャプション

        /// <summary>
        /// 解析既定条件のキャプションのResKey
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_PolarPoint"; }
        }
        #endregion

        #region メンバ

        /// <summary>
        /// 既定値
        /// </summary>
        private static readonly PointARDefaultCond Default = new PointARDefaultCond();
        #endregion
    }
}
