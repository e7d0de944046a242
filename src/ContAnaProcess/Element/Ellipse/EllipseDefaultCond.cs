/*
 * Holds the default settings for an ellipse element: display flags, a calculation condition and a
 * parameter table whose ten keys are set by the constructor. A single static instance acts as the
 * template: NewDefault hands out a clone of it and SaveDefault writes the current values back into
 * it. Copy and CheckData each run the base step first and then cascade to the display array, the
 * calculation condition and every parameter value. No shown code replaces the parameter table;
 * both XML loading and Copy write values into the entries that already exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse
{

    /// <summary>
    ///楕円要素のデフォルト条件
    /// </summary>
    [Serializable]
    public class EllipseDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// 表示条件一括設定
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get
            {
                return moDisplayCondArray;
            }
            set
            {
                moDisplayCondArray = value;
            }
        }

        /// <summary>
        /// 計算条件
        /// </summary>
        [XmlElement(ElementName = "EllipseCalcCond")]
        public EllipseCalcCond EllipseCalcCond
        {
            get
            {
                return moEllipseCalcCond;
            }
            set
            {
                moEllipseCalcCond = value;
            }
        }

        /// <summary>
        /// パラメーター一覧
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
                // Each incoming key is looked up in the existing table, so loaded XML is expected
                // to carry only keys the constructor added. A key that is absent from the input
                // leaves that entry at its current value.
                foreach (E_ParameterType oE_ParameterType in value.Keys)
                {
                    // Dictionaryごと置換えられるとXmlSerilizer内で保持している
                    // キーへの参照が切れるのでDictionary領域は触らず、値部分のみ置換えを行う
                    moParameterList[oE_ParameterType].Copy(value[oE_ParameterType]);
                }
            }
        }



        /// <summary>
        /// Callers read parameters through this property. Because it is excluded from XML, the
        /// table is written and read only through SerializeOnly_ParameterList.
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get
            {
                return moParameterList;
            }
        }

        /// <summary>
        /// Built once by the ordinary constructor, so until SaveDefault is called it holds the
        /// constructor's display flags and its ten parameters. Being static, it is shared by every
        /// caller in the process.
        /// </summary>
        private static readonly EllipseDefaultCond Default = new EllipseDefaultCond();

        /// <summary>
        /// 表示条件一括設定
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 計算条件
        /// </summary>
        [NonSerialized]
        private EllipseCalcCond moEllipseCalcCond = new EllipseCalcCond();

        /// <summary>
        /// パラメーター一覧
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList =
            new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EllipseDefaultCond()
            : base()
        {
            //表示条件一括設定の必要な項目のみをTrueにする
            DisplayCondArray.ElementLabel.DisplayFlag = true;
            DisplayCondArray.Leader.DisplayFlag = true;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            DisplayCondArray.GeometricFigure.DisplayFlag = true;
            DisplayCondArray.CalcPoint.DisplayFlag = true;


            // These ten keys make up the whole key set. SerializeOnly_ParameterList and Copy only
            // index into it, so a parameter must be added here before it can be loaded or copied.
            moParameterList.Add(E_ParameterType.X, new Parameter.Length.XAxis.ValueX());
            moParameterList.Add(E_ParameterType.Z, new Parameter.Length.ZAxis.ValueZ());
            moParameterList.Add(E_ParameterType.MajorAxis, new Parameter.Length.Dimension.ValueMajorAxis());
            moParameterList.Add(E_ParameterType.MinorAxis, new Parameter.Length.Dimension.ValueMinorAxis());
            moParameterList.Add(E_ParameterType.MajorAngle, new Parameter.Angle.ValueMajorAngle());
            moParameterList.Add(E_ParameterType.Eccentricity, new Parameter.Operation.ValueEccentricity());
            moParameterList.Add(E_ParameterType.A, new Parameter.Angle.ValueA());
            moParameterList.Add(E_ParameterType.R, new Parameter.Length.Dimension.ValueR());
            moParameterList.Add(E_ParameterType.ComplementaryAngle, new Parameter.Angle.ValueComplementaryAngle());
            moParameterList.Add(E_ParameterType.SupplementaryAngle, new Parameter.Angle.ValueSupplementaryAngle());
        }

        /// <summary>
        /// 条件コピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピーするインスタンス</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // Base values are copied first, then the ellipse-specific parts.
            base.Copy(oContAnaProcessDefaultCond);

            // A source that is not an EllipseDefaultCond fails this cast with an
            // InvalidCastException.
            EllipseDefaultCond oEllipseDefaultCond
                = (EllipseDefaultCond)oContAnaProcessDefaultCond;

            DisplayCondArray.Copy(oEllipseDefaultCond.DisplayCondArray);
            EllipseCalcCond.Copy(oEllipseDefaultCond.EllipseCalcCond);

            // Keys are taken from the source but indexed on this instance. Because both instances
            // were built by the same constructor and no shown code adds keys, the two key sets
            // match.
            foreach (E_ParameterType oE_ParameterType in oEllipseDefaultCond.ParameterList.Keys)
            {
                this.ParameterList[oE_ParameterType].Copy(oEllipseDefaultCond.ParameterList[oE_ParameterType]);
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            DisplayCondArray.CheckData();
            EllipseCalcCond.CheckData();

            // Each parameter value is checked after the display and calculation parts, in the
            // table's enumeration order.
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oKeyValuePair in ParameterList)
            {
                oKeyValuePair.Value.CheckData();
            }
        }

        /// <summary>
        /// 新条件生成
        /// </summary>
        /// <returns>新規条件クラスインスタンス</returns>
        public new static EllipseDefaultCond NewDefault()
        {
            // The result is Clone on the shared template, cast back to this type. SaveDefault is
            // the route that changes the template itself.
            return (EllipseDefaultCond)Default.Clone();
        }

        /// <summary>
        /// デフォルト保存
        /// </summary>
        public override void SaveDefault()
        {
            // Overwrites the shared template through Copy, so every later NewDefault call starts
            // from this instance's values.
            Default.Copy(this);
        }

        /// <summary>
        /// リソースキー: コンテンツグループ名
        /// </summary>
        public override string ReskeyCondGroupName
        {
            // Resource key for this condition group's name; it is the same for every instance.
            get { return "Res_Ellipse"; }
        }
    }

}
