/*
 * Holds the default settings for the polar-coordinate difference calculation: display flags, a
 * DifferenceCalcCond and a parameter dictionary that the constructor fills with a PolarADiff and a
 * PolarRDiff value. A private static Default instance acts as the template. NewDefault returns a
 * clone of it, and SaveDefault copies the current instance into it, so later NewDefault calls
 * start from whatever was last saved. The backing fields are NonSerialized, so XML serialization
 * goes through the public properties. The ParameterList setter merges values into the existing
 * entries instead of replacing the dictionary.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference
{
    /// <summary>
    /// 極座標差分計算初期値
    /// </summary>
    [Serializable]
    public class DifferenceARDefaultCond
        : ContAnaProcessDefaultCond
    {
        #region ◆private -------------------------
        /// <summary>
        /// 表示条件情報
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 計算要素極座標差分計算条件情報 
        /// </summary>
        [NonSerialized]
        private DifferenceCalcCond moDifferenceARCalcCond = new DifferenceCalcCond();

        /// <summary>
        /// パラメータリスト
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
        #endregion

        #region ◆static private -------------------------
        /// <summary>
        /// Shared template built once through the constructor below. NewDefault reads it and
        /// SaveDefault overwrites it, so it is state shared by every caller.
        /// </summary>
        private static readonly DifferenceARDefaultCond Default = new DifferenceARDefaultCond();
        #endregion

        #region ◆◇public method -------------------------
        /// <summary>
        /// 表示条件情報: XmlSerializer時使用するプロパティ
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }

        /// <summary>
        /// 計算要素極座標差分計算条件情報: XmlSerializer時使用するプロパティ
        /// </summary>
        [XmlElement(ElementName = "DifferenceARCalcCond")]
        public DifferenceCalcCond DifferenceARCalcCond
        {
            get { return moDifferenceARCalcCond; }
            set { moDifferenceARCalcCond = value; }
        }

        /// <summary>
        /// パラメータリスト: XmlSerializer時使用するプロパティ
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return moParameterList; }
            set
            {
                // Merges by key into the entries the constructor created, copying each value into
                // the existing object instead of swapping in the incoming dictionary. Every key in
                // value must therefore already exist here (PolarADiff or PolarRDiff). Keys absent
                // from value keep their constructor defaults.
                foreach (E_ParameterType geType in value.Keys)
                {
                    moParameterList[geType].Copy(value[geType]);
                }
            }
        }
        #endregion

        #region ◆◇public method -------------------------
        /// <summary>
        /// パラメータリスト
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return moParameterList; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public DifferenceARDefaultCond()
        {
            // All five display items start hidden. These become Default's display state, and so
            // each clone's, until SaveDefault copies other settings over them.
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = false;
            DisplayCondArray.CalcPoint.DisplayFlag = false;

            // パラメータ初期化
            moParameterList.Add(E_ParameterType.PolarADiff, new ValuePolarADiff());
            moParameterList.Add(E_ParameterType.PolarRDiff, new ValuePolarRDiff());
        }

        /// <summary>
        /// データをコピーする
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond"></param>
        override public void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // The cast assumes the source is a DifferenceARDefaultCond; any other
            // ContAnaProcessDefaultCond subtype throws InvalidCastException after the base copy
            // has already run.
            DifferenceARDefaultCond oDifferenceARDefaultCond = (DifferenceARDefaultCond)oContAnaProcessDefaultCond;

            // Each part is copied into the objects this instance already owns, so references held
            // to them stay valid.
            DisplayCondArray.Copy(oDifferenceARDefaultCond.DisplayCondArray);
            DifferenceARCalcCond.Copy(oDifferenceARDefaultCond.DifferenceARCalcCond);
            // Iterates the source's keys, so every source key must already exist in this
            // ParameterList.
            foreach (E_ParameterType geType in oDifferenceARDefaultCond.ParameterList.Keys)
            {
                ParameterList[geType].Copy(oDifferenceARDefaultCond.ParameterList[geType]);
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        override public void CheckData()
        {
            // Validates the base first, then each owned part, including every parameter value.
            base.CheckData();
            DisplayCondArray.CheckData();
            DifferenceARCalcCond.CheckData();
            foreach (System.Collections.Generic.KeyValuePair<E_ParameterType, ParameterValue> oKeyValuePair in ParameterList)
            {
                oKeyValuePair.Value.CheckData();
            }
        }

        /// <summary>
        /// 初期値設定
        /// </summary>
        /// <returns></returns>
        static public DifferenceARDefaultCond NewDefault()
        {
            // The cast assumes Clone returns the same runtime type as Default.
            return (DifferenceARDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 計算処理の初期値を保存する
        /// </summary>
        override public void SaveDefault()
        {
            // Makes this instance's settings the template for every later NewDefault call.
            Default.Copy(this);
        }

        /// <summary>
        /// リソースキー: 計算条件グループ名
        /// </summary>
        override public string ReskeyCondGroupName
        {
            get { return "Res_PolarDiff"; }
        }
        #endregion
    }
}
