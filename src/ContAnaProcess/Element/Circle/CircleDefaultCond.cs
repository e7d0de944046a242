/*
 * Holds the default settings for circle processing: a display condition set, a calculation
 * condition and a parameter list keyed by E_ParameterType. A static Default instance serves as the
 * template. NewDefault returns Default.Clone() cast to this type, and SaveDefault copies an
 * instance back into Default, so later NewDefault calls start from the saved values. The
 * constructor fixes the parameter keys, and Copy and the XML setter only write into entries that
 * already exist, so this class adds no key after construction. CheckData runs the base check first
 * and then checks each part in turn.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    /// <summary>
    /// 円 既定条件クラス
    /// </summary>
    [Serializable]
    public class CircleDefaultCond : ContAnaProcessDefaultCond
    {
        #region プロパティ

        /// <summary>
        /// 表示条件群を取得・設定する
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set
            {
                // Replaces the reference outright, unlike the parameter list setter, which copies
                // into existing entries.
                moDisplayCondArray = value;
            }
        }

        /// <summary>
        /// 演算条件を取得・設定する
        /// </summary>
        [XmlElement(ElementName = "CircleCalcCond")]
        public CircleCalcCond CircleCalcCond
        {
            get { return moCircleCalcCond; }
            set { moCircleCalcCond = value; }
        }

        /// <summary>
        /// パラメータリストを取得・設定する
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get
            {
                return moParameterList;
            }
            set
            {
                // Copies each incoming value into the entry already held under the same key
                // instead of replacing the dictionary, so the eleven value objects made by the
                // constructor stay in place. Every incoming key must be one of those eleven, and
                // keys absent from value keep their current values.
                foreach (E_ParameterType key in value.Keys)
                {
                    moParameterList[key].Copy(value[key]);
                }
            }
        }

        /// <summary>
        /// パラメータリストを取得・設定する
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get
            {
                // No setter is given, so the dictionary reference stays the one created by the
                // field initializer.
                return moParameterList;
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 表示条件群
        /// </summary>
        [NonSerialized] private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 演算条件
        /// </summary>
        [NonSerialized] private CircleCalcCond moCircleCalcCond = new CircleCalcCond();

        /// <summary>
        /// パラメータリスト
        /// </summary>
        [NonSerialized] private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 既定条件クラスを生成する。
        /// </summary>
        public CircleDefaultCond()
            : base()
        {
            // Turns on all five display flags of the new array, so a fresh default shows label,
            // leader, geometric point, figure and calculation points.
            DisplayCondArray.ElementLabel.DisplayFlag = true;
            DisplayCondArray.Leader.DisplayFlag = true;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            DisplayCondArray.GeometricFigure.DisplayFlag = true;
            DisplayCondArray.CalcPoint.DisplayFlag = true;

            // Registers the eleven parameters this element supports. Copy and the parameter list
            // setter depend on these keys being present, because they copy into existing entries
            // rather than adding new ones.
            moParameterList.Add(E_ParameterType.X, new ValueX());
            moParameterList.Add(E_ParameterType.Z, new ValueZ());
            moParameterList.Add(E_ParameterType.Diameter, new ValueDiameter());
            moParameterList.Add(E_ParameterType.Radius, new ValueRadius());
            moParameterList.Add(E_ParameterType.Roundness, new ValueRoundness());
            moParameterList.Add(E_ParameterType.ProfileLine, new ValueProfileLine());
            moParameterList.Add(E_ParameterType.MaxRadius, new ValueMaxRadius());
            moParameterList.Add(E_ParameterType.MinRadius, new ValueMinRadius());
            moParameterList.Add(E_ParameterType.StandardDeviation, new ValueStandardDeviation());
            moParameterList.Add(E_ParameterType.A, new ValueA());
            moParameterList.Add(E_ParameterType.R, new ValueR());
        }

        #endregion

        #region メソッド開始

        #region publicメソッド

        /// <summary>
        /// 既定条件クラスをコピーする。
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元の既定条件クラス</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // The cast comes after base.Copy, so if the source is another default-condition type,
            // the shared base fields are already overwritten before InvalidCastException is
            // thrown.
            CircleDefaultCond oCircleDefaultCond = (CircleDefaultCond)oContAnaProcessDefaultCond;

            DisplayCondArray.Copy(oCircleDefaultCond.DisplayCondArray);
            CircleCalcCond.Copy(oCircleDefaultCond.CircleCalcCond);
            // Walks the source's keys and writes into this object's own entries, so the two
            // objects keep separate value instances. Each source key must already exist here,
            // which holds when both objects came from this constructor.
            foreach (E_ParameterType key in oCircleDefaultCond.ParameterList.Keys)
            {
                ParameterList[key].Copy(oCircleDefaultCond.ParameterList[key]);
            }
        }

        /// <summary>
        /// データのチェックを行う
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then the display conditions, the calculation condition and
            // every parameter value. A check that throws stops the ones after it.
            base.CheckData();
            DisplayCondArray.CheckData();
            CircleCalcCond.CheckData();
            foreach (KeyValuePair<E_ParameterType, ParameterValue> keyValuePair in ParameterList)
            {
                keyValuePair.Value.CheckData();
            }
        }
        #endregion

        #region staticメソッド

        /// <summary>
        /// 既定条件読み込み処理
        /// </summary>
        /// <returns>読み込まれた既定条件</returns>
        public static CircleDefaultCond NewDefault()
        {
            // Callers get the clone rather than Default itself; the template changes only through
            // SaveDefault.
            CircleDefaultCond oCircleDefaultCond = (CircleDefaultCond)(Default.Clone());

            return oCircleDefaultCond;
        }

        public override void SaveDefault()
        {
            // Writes this instance into the template through Copy rather than replacing it, since
            // the field is readonly. Every later NewDefault then starts from these values.
            Default.Copy(this);
        }
        #endregion

        #endregion

        #region プロパティ開始

        #region publicプロパティ

        /// <summary>
        /// 輪郭解析処理のリソースキー名を表すリソースのキー名を取得する
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get
            {
                return "Res_Circle";
            }
        }
        #endregion

        #region privateプロパティ

        /// <summary>
        /// 既定条件
        /// </summary>
        private static readonly CircleDefaultCond Default = new CircleDefaultCond();
        #endregion

        #endregion
    }
}
