/*
 * Holds the default conditions for the ballscrew process: display flags, a ballscrew calculation
 * condition, and a dictionary of six calculation elements keyed by process type. The constructor
 * fills the dictionary. Copy, CheckData, the XML setter and both tree builders all index it by
 * those six keys. A static Default instance backs NewDefault and SaveDefault. The two tree methods
 * each build a parent node with a placeholder panel and six children, and each child builds its
 * panel from the matching element's ParameterList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewLeftCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewRightCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.BallscrewLeftContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.BallscrewRightContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.BallscrewAxisDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewSampleCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    [Serializable]
    public class BallscrewDefaultCond : ContAnaProcessDefaultCond
    {
        //===================================================
        private static readonly BallscrewDefaultCond Default = new BallscrewDefaultCond();
        //===================================================

        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        /// <summary>
        /// 文字/表示形状/計算点の条件
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            // The setter replaces the whole object, unlike the calculation element list, whose
            // setter copies into the entries it already holds.
            set { moDisplayCondArray = value; }
        }

        /// <summary>
        /// Excluded from binary serialization, but XmlSerializer still writes it through the public
        /// property under its XmlElement name.
        /// </summary>
        [NonSerialized]
        private BallscrewCalcCond moBallscrewCalcCond = new BallscrewCalcCond();
        /// <summary>
        /// ボールネジ条件
        /// </summary>
        [XmlElement(ElementName = "BallscrewCalcCond")]
        public BallscrewCalcCond BallscrewCalcCond
        {
            get { return moBallscrewCalcCond; }
            set { moBallscrewCalcCond = value; }
        }

        /// <summary>
        /// The keys are fixed by the constructor, and every other member here assumes all six are
        /// present.
        /// </summary>
        private SerializableDictionary<E_ContAnaProcessType, CalcElement> moCalcElementList = new SerializableDictionary<E_ContAnaProcessType, CalcElement>();
        /// <summary>
        /// 各計算要素のリスト （各プロセスのキーにより該当計算要素を取得可能）
        /// </summary>
        [XmlElement(ElementName = "CalcElementList")]
        public SerializableDictionary<E_ContAnaProcessType, CalcElement> SerializeOnly_CalcElementList
        {
            get { return moCalcElementList; }
            // Incoming entries are copied into the element already held under the same key, so the
            // objects built by the constructor are kept rather than replaced. Every key in value
            // must already exist here, and no new key is added.
            set
            {
                foreach (E_ContAnaProcessType eType in value.Keys)
                    moCalcElementList[eType].Copy(value[eType]);
            }
        }

        /// <summary>
        /// Kept out of XML so the dictionary is written only once, under the
        /// SerializeOnly_CalcElementList element name.
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_ContAnaProcessType, CalcElement> CalcElementList
        {
            get { return moCalcElementList; }
        }

        /// <summary>
        /// Turns off the label, leader, element point and figure display, leaving only calculated
        /// points shown. It then registers one ballscrew-specific element for each of the six
        /// process types.
        /// </summary>
        public BallscrewDefaultCond()
            : base()
        {
            //初期値はOFFにしておく
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = false;
            DisplayCondArray.CalcPoint.DisplayFlag = true;
            CalcElementList.Add(E_ContAnaProcessType.LeftCircle, new CalcBallscrewLeftCircle());
            CalcElementList.Add(E_ContAnaProcessType.RightCircle, new CalcBallscrewRightCircle());
            CalcElementList.Add(E_ContAnaProcessType.LeftContactPoint, new CalcBallscrewLeftContactPoint());
            CalcElementList.Add(E_ContAnaProcessType.RightContactPoint, new CalcBallscrewRightContactPoint());
            CalcElementList.Add(E_ContAnaProcessType.Difference, new CalcBallscrewAxisDiff());
            CalcElementList.Add(E_ContAnaProcessType.SampleCircle, new CalcBallscrewSampleCircle());
            
        }

        /// <summary>
        /// The argument is cast to BallscrewDefaultCond, so passing any other
        /// ContAnaProcessDefaultCond type throws InvalidCastException.
        /// </summary>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            BallscrewDefaultCond oCond = (BallscrewDefaultCond)oContAnaProcessDefaultCond;
            // Calls Copy on this instance's own objects instead of assigning the source's
            // references.
            this.DisplayCondArray.Copy(oCond.DisplayCondArray);
            this.BallscrewCalcCond.Copy(oCond.BallscrewCalcCond);
            // The loop runs over this instance's keys, so the source must hold at least the same
            // six keys.
            foreach (E_ContAnaProcessType eType in this.CalcElementList.Keys)
                this.CalcElementList[eType].Copy(oCond.CalcElementList[eType]);
        }

        /// <summary>
        /// Checks run in order: base data first, then display flags, the ballscrew condition, and
        /// each calculation element.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            DisplayCondArray.CheckData();
            this.BallscrewCalcCond.CheckData();
            foreach (E_ContAnaProcessType eType in CalcElementList.Keys)
                CalcElementList[eType].CheckData();
        }


        #region === メソッド：デフォルト条件 ===

        /// <summary>
        /// デフォルト値条件を作成する（元のインスタンスを変更しないこと!）
        /// </summary>
        /// <returns></returns>
        public static BallscrewDefaultCond NewDefault()
        {
            // Clone is inherited, and its result is cast back to this type; callers work on the
            // returned object and never on Default itself.
            return (BallscrewDefaultCond)Default.Clone();
        }

        /// <summary>
        /// デフォルト値条件を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Pushes this instance's values into the shared Default through Copy, so later
            // NewDefault calls start from them.
            Default.Copy(this);
        }
        #endregion

        public override string ReskeyCondGroupName
        {
            // This resource key labels the parent node in both condition trees.
            get { return "Res_OverPinBallScrew"; }
        }

        /// <summary>
        /// Called through the MakePanel lambdas below, so the panel is built when a node invokes
        /// MakePanel, not when the tree is assembled.
        /// </summary>
        private CondPanelBase CreateCtlParameterDisplayArray(E_ContAnaProcessType eType)
        {
            CtlParameterDisplayArray oCtlParameterDisplayArray = new CtlParameterDisplayArray();
            oCtlParameterDisplayArray.InitData(CalcElementList[eType].ParameterList);
            return oCtlParameterDisplayArray;
        }
        /// <summary>
        /// パラメタ表示の共通条件を設定するツリー項目を得る
        /// </summary>
        /// <param name="oList"></param>
        public override void ParameterDisplayTreeNode(CondTreeNodeList oList)
        {
            // The parent node gets only a placeholder panel; its children carry the real panels.
            CondAsyncTreeNode MainNode = new CondAsyncTreeNode();
            MainNode.MakePanel = delegate
            {
                return new CondPanelBase(); // ダミーパネルを使用
            };
            MainNode.ResKey = this.ReskeyCondGroupName;

            // 左円
            CondAsyncTreeNode ChildNode = new CondAsyncTreeNode();
            // Each lambda captures a constant process type rather than ChildNode, so reusing the
            // variable for the next child does not change which element this panel reads.
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.LeftCircle);
            // The node label comes from the element's own resource key, so it follows whatever
            // element the constructor registered for that type.
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.LeftCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 右円
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.RightCircle);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.RightCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 左接触点
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.LeftContactPoint);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.LeftContactPoint].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 右接触点
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.RightContactPoint);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.RightContactPoint].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 偏芯量
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.Difference);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.Difference].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // サンプル円
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlParameterDisplayArray(E_ContAnaProcessType.SampleCircle);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.SampleCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // The parent is added only after all six children are attached. The loop that follows
            // expands every node already in oList.List, not just this one.
            oList.Add(MainNode);

            // 全体を展開
            foreach (CondTreeNode node in oList.List)
                node.Expand();
        }

        /// <summary>
        /// Same as CreateCtlParameterDisplayArray, except that it builds a dimension-line display
        /// panel from the same ParameterList.
        /// </summary>
        private CondPanelBase CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType eType)
        {
            CtlDimensionLineDisplayArray ctlDimensionLineDisplayArray = new CtlDimensionLineDisplayArray();
            ctlDimensionLineDisplayArray.InitData(CalcElementList[eType].ParameterList);
            return ctlDimensionLineDisplayArray;
        }
        /// <summary>
        /// 寸法線表示の共通条件を設定するツリー項目を取得する
        /// </summary>
        /// <param name="oList"></param>
        public override void DimensionLineCondTreeNode(CondTreeNodeList oList)
        {
            // Mirrors ParameterDisplayTreeNode: the same placeholder parent and six children in
            // the same order, differing only in the panel each child builds.
            CondAsyncTreeNode MainNode = new CondAsyncTreeNode();
            MainNode.MakePanel = delegate
            {
                return new CondPanelBase(); // ダミーパネルを使用
            };
            MainNode.ResKey = this.ReskeyCondGroupName;

            // 左円
            CondAsyncTreeNode ChildNode = new CondAsyncTreeNode();
            // As in the parameter tree, the captured process type decides which element's
            // ParameterList fills this child's panel.
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.LeftCircle);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.LeftCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 右円
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.RightCircle);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.RightCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 左接触点
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.LeftContactPoint);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.LeftContactPoint].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 右接触点
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.RightContactPoint);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.RightContactPoint].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // 偏芯量
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.Difference);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.Difference].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // サンプル円
            ChildNode = new CondAsyncTreeNode();
            ChildNode.MakePanel = () => CreateCtlDimensionLineDisplayArray(E_ContAnaProcessType.SampleCircle);
            ChildNode.ResKey = CalcElementList[E_ContAnaProcessType.SampleCircle].ResKeyContAnaProcessName;
            MainNode.Nodes.Add(ChildNode);

            // Every node in oList.List is expanded afterwards, including nodes added before this
            // method was called.
            oList.Add(MainNode);

            // 全体を展開
            foreach (CondTreeNode node in oList.List)
                node.Expand();

        }



    }
}
