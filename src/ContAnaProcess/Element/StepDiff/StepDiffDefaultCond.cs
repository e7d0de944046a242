/*
 * Holds the default step-difference conditions as one static instance. The constructor sets the
 * display flags and registers three parameter entries: AverageDiff, MaxDiff and MinDiff.
 * NewDefault hands out clones of the static instance, and SaveDefault copies a configured instance
 * back into it. XML serialization goes through the DisplayCondArray and
 * SerializeOnly_ParameterList properties, not the non-serialized fields.
 */
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff
{
    /// <summary>
    /// 計算要素デフォルトの段差計算条件
    /// </summary>
    [Serializable]
    public class StepDiffDefaultCond : ContAnaProcessDefaultCond
    {
        #region プロパティ

        /// <summary>
        /// 今回表示する情報
        /// </summary>
        [NonSerialized]
        private ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray moDisplayCondArray = new ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray();
        /// <summary>
        /// 今回表示する情報を取り出す
        /// </summary>
        /// <value>
        /// DisplayCondArrayのプロパティ<br/>
        /// 今回表示する情報
        /// </value>
        [XmlElement("DisplayCondArray")]
        public ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }
        /// <summary>
        /// パラメータ
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> moParameterList = new SerializableDictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue>();
        /// <summary>
        /// パラメータ
        /// </summary>
        /// <value>
        /// パラメータ
        /// </value>
        [XmlElement("ParameterList")]
        public SerializableDictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> SerializeOnly_ParameterList
        {
            get { return moParameterList; }
            // The setter keeps the dictionary the constructor built and copies each incoming value
            // into the matching entry. Every incoming key must therefore already be present, and
            // any existing keys missing from the input keep their current values.
            set
            {

                foreach (ContAnaProcess.Parameter.E_ParameterType ae_Parameter in value.Keys)
                {
                    moParameterList[ae_Parameter].Copy(value[ae_Parameter]);
                }

            }
        }
        /// <summary>
        /// パラメータ
        /// </summary>
        /// <value>
        /// SerializableDictionary/<br/>
        /// ContAnaProcess.Parameter.E_ParameterTypeの互換体制を持たせたもの/<br/>
        /// ContAnaProcess.Parameter.ParameterValueの互換体制を持たせたもの。<br/>
        /// パラメータ
        /// </value>
        [XmlIgnore()]
        public override SerializableDictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> ParameterList
        {
            // This returns the same dictionary as SerializeOnly_ParameterList but is excluded from
            // XML, so the parameters are written only once.
            get { return moParameterList; }
        }
        /// <summary>
        /// デフォルト値
        /// </summary>
        static private readonly StepDiffDefaultCond Default = new StepDiffDefaultCond();

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public StepDiffDefaultCond()
        {
            // By default, only the calculation points are displayed. The element label, leader,
            // geometric point and figure are turned off.
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = false;
            DisplayCondArray.CalcPoint.DisplayFlag = true;
            // These three keys are the ones that CalcStepDiff indexes. Copy, the serialization
            // setter and CalcStepDiff.SaveDefault all rely on them existing.
            moParameterList.Add(ContAnaProcess.Parameter.E_ParameterType.AverageDiff, new ValueAverageDiff());
            moParameterList.Add(ContAnaProcess.Parameter.E_ParameterType.MaxDiff, new ValueMaxDiff());
            moParameterList.Add(ContAnaProcess.Parameter.E_ParameterType.MinDiff, new ValueMinDiff());
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">条件</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // The argument must be a StepDiffDefaultCond, or the cast throws. Parameters are
            // copied value by value into the existing entries rather than having their objects
            // replaced.
            StepDiffDefaultCond oStepDiffDefaultCond = (StepDiffDefaultCond)oContAnaProcessDefaultCond;
            DisplayCondArray.Copy(oStepDiffDefaultCond.DisplayCondArray);
            foreach (ContAnaProcess.Parameter.E_ParameterType ae_Parameter in oStepDiffDefaultCond.ParameterList.Keys)
            {
                ParameterList[ae_Parameter].Copy(oStepDiffDefaultCond.ParameterList[ae_Parameter]);
            }
        }
        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            DisplayCondArray.CheckData();
            // Every parameter value is checked, after the base data and the display array.
            foreach (System.Collections.Generic.KeyValuePair<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> ob_KeyValue in moParameterList)
            {
                ob_KeyValue.Value.CheckData();
            }
        }
        /// <summary>
        /// デフォルト値でCloneしたインスタンスを生成する,
        /// </summary>
        /// <returns>StepDiffDefaultCond</returns>
        static public StepDiffDefaultCond NewDefault()
        {
            // Callers get a clone, so edits to the returned instance do not reach the shared
            // default until SaveDefault is called.
            return (StepDiffDefaultCond)Default.Clone();
        }
        /// <summary>
        /// デフォルト値に保存
        /// </summary>
        public override void SaveDefault()
        {
            // The shared default takes this instance's values, and later NewDefault calls return
            // clones of them.
            Default.Copy(this);
        }

        #endregion メソッド


        #region 計算条件の名称

        /// <summary>
        /// 設定画面用の計算条件グループ名取得
        /// </summary>
        /// <value>
        /// 設定画面用の計算条件グループ名
        /// </value>
        public override string ReskeyCondGroupName
        {
            get { return "Res_DiffLevel"; }
        }

        #endregion
    }
}
