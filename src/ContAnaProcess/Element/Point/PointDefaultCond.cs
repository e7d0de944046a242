/*
 * Holds the default conditions for point elements: display flags, calculation conditions and a
 * fixed set of eight parameters. A static Default instance is built once with the constructor's
 * values. NewDefault returns clones of it, and SaveDefault copies the current instance into it, so
 * saved defaults become the starting point for later NewDefault calls. The backing fields are
 * marked NonSerialized, and XML serialization goes through the XmlElement properties. Two
 * condition-tree builders create their panels lazily, and those panels edit seven of the eight
 * parameters in place.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Point;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    /// <summary>
    /// 基準要素の定義ファイル用の条件
    /// </summary>
    [Serializable]
    public class PointDefaultCond : ContAnaProcessDefaultCond
    {
        #region メンバ変数

        /// <summary>デフォルト値</summary>
        private static readonly PointDefaultCond Default = new PointDefaultCond();

        /// <summary>表示条件 </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>演算条件</summary>
        [NonSerialized]
        private PointCalcCond moPointCalcCond = new PointCalcCond();

        /// <summary>パラメータリスト</summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        #endregion メンバ変数

        /// <summary>
        /// 表示条件
        /// </summary>
        /// <value>表示条件</value>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            //変更禁止
            get { return this.moDisplayCondArray; }
            //変更禁止
            set { this.moDisplayCondArray = value; }
        }

        /// <summary>
        /// 演算条件
        /// </summary>
        /// <value>演算条件</value>
        [XmlElement(ElementName = "PointCalcCond")]
        public PointCalcCond PointCalcCond
        {
            get { return this.moPointCalcCond; }
            // Unlike the parameter list, this setter replaces the whole PointCalcCond object
            // instead of copying into the existing one.
            set { this.moPointCalcCond = value; }
        }

        /// <summary>
        /// パラメータリスト
        /// </summary>
        /// <value>パラメータリスト</value>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }

            set
            {
                // The incoming dictionary is never stored. Each of its keys is looked up in the
                // existing list, and its value is copied into that entry. The entries made by the
                // constructor therefore stay the same objects, and keys absent from the input keep
                // their constructor values. This loop only reads entries through the indexer and
                // never adds one, so every incoming key must already be among the eight created in
                // the constructor.
                foreach (E_ParameterType enKey in value.Keys)
                {
                    this.moParameterList[enKey].Copy(value[enKey]);
                }
                return;
            }
        }

        /// <summary>
        /// パラメータリスト
        /// </summary>
        /// <value>パラメータリスト</value>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            // There is only a getter, so callers can change entries but cannot replace the
            // dictionary. XmlIgnore keeps this same dictionary from being written twice: it is
            // serialized once, under the ParameterList element name.
            get { return this.moParameterList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointDefaultCond()
        {
            // The constructor also runs once for the static Default, so these flags and parameters
            // are what NewDefault returns until SaveDefault overwrites Default.
            this.DisplayCondArray.ElementLabel.DisplayFlag = true;
            this.DisplayCondArray.Leader.DisplayFlag = true;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            // GeometricFigure is the only display item off by default; the other four set here
            // start visible.
            this.DisplayCondArray.GeometricFigure.DisplayFlag = false;
            this.DisplayCondArray.CalcPoint.DisplayFlag = true;

            // These eight entries define the whole key set. Copy and the XML setter look keys up
            // in this set and never add to it.
            this.moParameterList.Add(E_ParameterType.X, new ValueX());
            this.moParameterList.Add(E_ParameterType.Z, new ValueZ());
            this.moParameterList.Add(E_ParameterType.PP, new ValuePP());
            this.moParameterList.Add(E_ParameterType.Parallelism, new ValueParallelism());
            this.moParameterList.Add(E_ParameterType.StandardDeviation, new ValueStandardDeviation());
            // AngleContactPoint is stored, copied and checked like the others.
            // MakeEditParameterList leaves it out, however, so neither condition-tree panel shows
            // it.
            this.moParameterList.Add(E_ParameterType.AngleContactPoint, new ValueAngleContactPoint());
            this.moParameterList.Add(E_ParameterType.A, new ValueA());
            this.moParameterList.Add(E_ParameterType.R, new ValueR());
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">デフォルト条件</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // The cast assumes the source is a PointDefaultCond. Any other
            // ContAnaProcessDefaultCond throws InvalidCastException here, after base.Copy has
            // already run.
            PointDefaultCond oPointDefaultCond = (PointDefaultCond)oContAnaProcessDefaultCond;

            // Display and calculation conditions are copied into the existing objects rather than
            // replaced, so references held elsewhere keep seeing the current values.
            this.DisplayCondArray.Copy(oPointDefaultCond.DisplayCondArray);
            this.PointCalcCond.Copy(oPointDefaultCond.PointCalcCond);
            // Keys come from the source and are looked up in this instance. Both objects were
            // filled by the same constructor, so the eight keys match.
            foreach (E_ParameterType enParameter in oPointDefaultCond.ParameterList.Keys)
            {
                this.ParameterList[enParameter].Copy(oPointDefaultCond.ParameterList[enParameter]);
            }

            return;
        }

        /// <summary>
        /// データをチェックする(正しいデータに変換)
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            this.DisplayCondArray.CheckData();
            this.PointCalcCond.CheckData();

            //パラメータチェック
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oKV in this.ParameterList)
            {
                // Each parameter corrects its own data in place. The loop neither adds nor removes
                // entries.
                oKV.Value.CheckData();
            }
            return;
        }

        /// <summary>
        /// ディフォルト値をとって返す
        /// </summary>
        /// <returns>ディフォルト値</returns>
        public static PointDefaultCond NewDefault()
        {
            // The result starts from whatever Default holds at this moment: either the constructor
            // values or those last stored by SaveDefault.
            return (PointDefaultCond)Default.Clone();
        }
        /// <summary>
        /// コンテキストデータ保存時にこれが呼び出される。
        /// ディフォルト値を自分の値に変更する。
        /// </summary>
        public override void SaveDefault()
        {
            // This writes into the shared static instance that every later NewDefault call reads
            // from, so it affects all future defaults, not just this object.
            Default.Copy(this);
        }

        /// <summary>
        /// 条件ツリーのノードに表示する条件グループ名のリソースキー
        /// </summary>
        /// <value>リソースキー</value>
        public override string ReskeyCondGroupName
        {
            // The same key is the ResKey of both tree nodes below, and it equals the title key
            // that RectPointProcessList reports.
            get { return "Res_Point"; }
        }
        /// <summary>
        /// A new dictionary is built on every call, but its values are the same ParameterValue
        /// objects held in ParameterList. Edits made through a panel therefore change this
        /// condition directly. Seven parameters are listed; AngleContactPoint is left out.
        /// </summary>
        private Dictionary<E_ParameterType, ParameterValue> MakeEditParameterList()
        {
            return new Dictionary<E_ParameterType, ParameterValue>{ 
                { E_ParameterType.X,this.ParameterList[E_ParameterType.X]}, 
                { E_ParameterType.Z,this.ParameterList[E_ParameterType.Z]}, 
                { E_ParameterType.PP,this.ParameterList[E_ParameterType.PP]}, 
                { E_ParameterType.Parallelism,this.ParameterList[E_ParameterType.Parallelism]}, 
                { E_ParameterType.StandardDeviation,this.ParameterList[E_ParameterType.StandardDeviation]}, 
                { E_ParameterType.A,this.ParameterList[E_ParameterType.A]}, 
                { E_ParameterType.R,this.ParameterList[E_ParameterType.R]}
            };
        }


        /// <summary>
        /// 条件ツリーのノードの集合（リンクリスト）に表示条件用の制御を追加する
        /// </summary>
        /// <param name="oList">条件ツリーのノードリスト</param>
        public override void ParameterDisplayTreeNode(Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode oRightNode = new Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();

            // The panel is not built here. The delegate runs when the node asks for its panel, and
            // each run creates a new control initialised with a fresh edit list.
            oRightNode.MakePanel =
                delegate()
                {
                    ContAnaCond.CompositeItem.ParameterDisplayArray.CtlParameterDisplayArray oCtlParameterDisplayArray =
                        new ContAnaCond.CompositeItem.ParameterDisplayArray.CtlParameterDisplayArray();
                    oCtlParameterDisplayArray.InitData(this.MakeEditParameterList());
                    return oCtlParameterDisplayArray;
                };
            oRightNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oRightNode);
            return;
        }

        /// <summary>
        /// 条件ツリーのノードの集合（リンクリスト）に寸法線条件用の制御を追加する
        /// </summary>
        /// <param name="oList">条件ツリーのノードリスト</param>
        public override void DimensionLineCondTreeNode(Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode oRightNode = new Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();

            // This follows the same deferred pattern as the parameter node, but builds the
            // dimension-line control. Both panels receive the seven-parameter edit list over the
            // same shared parameter objects.
            oRightNode.MakePanel =
                delegate()
                {
                    ContAnaCond.CompositeItem.DimensionLineDisplayArray.CtlDimensionLineDisplayArray oCtlDimensionLineDisplayArray =
                        new ContAnaCond.CompositeItem.DimensionLineDisplayArray.CtlDimensionLineDisplayArray();
                    oCtlDimensionLineDisplayArray.InitData(this.MakeEditParameterList());
                    return oCtlDimensionLineDisplayArray;
                };
            oRightNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oRightNode);
            return;
        }


    }
}
