/*
 * Keeps the default display flags, line-calculation conditions and twelve default parameter values
 * for a line element, and a static prototype from which new defaults are cloned. The constructor
 * fixes the parameter keys. Copy, CheckData and the XML setter then work on the objects stored
 * under those keys, copying values into them rather than replacing them. SaveDefault writes an
 * instance into the shared prototype, and later NewDefault calls clone that saved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;

using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 直線デフォルト条件クラス
    /// </summary>
    [Serializable]
    public class LineDefaultCond : ContAnaProcessDefaultCond
    {
        #region データメンバ

        /// <summary>
        /// 表示条件配列クラス
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 直線計算条件クラス
        /// </summary>
        [NonSerialized]
        private LineCalcCond moLineCalcCond = new LineCalcCond();

        /// <summary>
        /// デフォルトパラメータリスト
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList =
            new SerializableDictionary<E_ParameterType,ParameterValue>();

        #endregion データメンバ

        #region インスタンス作成

        /// <summary>
        /// インスタンスでないデフォルトインスタンス
        /// </summary>
        private static readonly LineDefaultCond Default = new LineDefaultCond();

        #endregion インスタンス作成

        #region プロパティ

        /// <summary>
        /// 表示条件配列クラス
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            set { moDisplayCondArray = value; }
            get { return moDisplayCondArray; }
        }

        /// <summary>
        /// 直線計算条件クラス
        /// </summary>
        [XmlElement(ElementName = "LineCalcCond")]
        public LineCalcCond LineCalcCond
        {
            set { moLineCalcCond = value; }
            get { return moLineCalcCond; }
        }

        /// <summary>
        /// パラメータリストオブジェクト
        /// 
        /// XMLシリアライズ専用。
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            set
            {
                // This does not replace the dictionary: each incoming value is copied into the
                // entry with the same key, so keys missing from the XML keep their current values;
                // for example, a list holding only X and Z updates those two entries and leaves
                // the other ten as they were.
                foreach (E_ParameterType oType in value.Keys)
                {
                    moParameterList[oType].Copy(value[oType]);
                }
            }
            get { return moParameterList; }
        }

        /// <summary>
        /// プロパティ：パラメータリスト
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            // Returns the same live dictionary as the XML property but has no setter, so callers
            // can change entries but cannot swap the list.
            get { return moParameterList; }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LineDefaultCond()
        {
            //------------------- 初期値設定
            //--表示条件

            DisplayCondArray.ElementLabel.DisplayFlag = true;
            // These five flags become the starting display state of every new instance, and of
            // NewDefault results until SaveDefault changes the prototype.
            DisplayCondArray.Leader.DisplayFlag = true;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            DisplayCondArray.GeometricFigure.DisplayFlag = true;
            DisplayCondArray.CalcPoint.DisplayFlag = true;

            //--パラメータリスト
            moParameterList.Add(E_ParameterType.X, new ValueX());
            // Add rejects a duplicate key, so each parameter type appears once; these twelve keys
            // are the ones the XML setter and Copy look up when filling in values.
            moParameterList.Add(E_ParameterType.Z, new ValueZ());
            moParameterList.Add(E_ParameterType.LineAngle, new ValueLineAngle());
            moParameterList.Add(E_ParameterType.Straightness, new ValueStraightness());
            moParameterList.Add(E_ParameterType.ProfileLine, new ValueProfileLine());
            moParameterList.Add(E_ParameterType.Max, new ValueMax());
            moParameterList.Add(E_ParameterType.Min, new ValueMin());
            moParameterList.Add(E_ParameterType.StandardDeviation, new ValueStandardDeviation());
            moParameterList.Add(E_ParameterType.A, new ValueA());
            moParameterList.Add(E_ParameterType.R, new ValueR());
            moParameterList.Add(E_ParameterType.ComplementaryAngle, new ValueComplementaryAngle());
            moParameterList.Add(E_ParameterType.SupplementaryAngle, new ValueSupplementaryAngle());
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 公開メソッド：コピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond"></param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // The base copies its own part first; the cast after it throws if the argument is a
            // different default-condition type.
            base.Copy(oContAnaProcessDefaultCond);

            //ﾃﾞｰﾀをｺﾋﾟｰする
            LineDefaultCond oDefault = (LineDefaultCond)oContAnaProcessDefaultCond;

            DisplayCondArray.Copy(oDefault.DisplayCondArray);

            LineCalcCond.Copy(oDefault.LineCalcCond);

            // Iterates the source's keys and copies into this instance's matching entries, so both
            // dictionaries are expected to share the constructor's key set.
            foreach (E_ParameterType oType in oDefault.ParameterList.Keys)
            {
                ParameterList[oType].Copy(oDefault.ParameterList[oType]);
            }

        }

        /// <summary>
        /// 公開メソッド：ﾃﾞｰﾀﾁｪｯｸ
        /// </summary>
        public override void CheckData()
        {
            //親を呼ぶ
            base.CheckData();

            DisplayCondArray.CheckData();

            LineCalcCond.CheckData();

            // Every parameter value is checked, in the dictionary's enumeration order.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oPair in this.ParameterList)
            {
                //--ﾃﾞｰﾀﾁｪｯｸ
                oPair.Value.CheckData();
            }

        }

        /// <summary>
        /// 新しいデフォルトインスタンスの取得
        /// </summary>
        /// <returns></returns>
        public static LineDefaultCond NewDefault()
        {
            // The prototype is cloned and cast back; its contents are the constructor values or
            // those from the last SaveDefault.
            return (LineDefaultCond)Default.Clone();
        }

        /// <summary>
        /// デフォルト値として保存する。
        /// </summary>
        public override void SaveDefault()
        {
            // Copies into the prototype rather than replacing it, so the static reference stays
            // the same object and NewDefault picks up these values from now on.
            Default.Copy(this);
        } 
        #endregion 公開メソッド

        #region プロパティ

        public override string ReskeyCondGroupName
        {
            // A fixed key for this condition group, the same for every instance.
            get { return "Res_StraightLine"; }
        }

        #endregion プロパティ
    }
}
