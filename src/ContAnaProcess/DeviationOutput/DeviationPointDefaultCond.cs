/*
 * Holds the default settings for deviation point output: which display elements are shown and a
 * fixed set of five parameter collation values keyed by collation type. A single static instance
 * holds the saved defaults. NewDefault hands out clones of it, and SaveDefault copies the current
 * settings back into it. For XML, the parameter list passes through SerializeOnly_ParameterList,
 * which merges incoming values into the entries the constructor created. The tree node methods
 * build their settings panels lazily from this instance's parameter list, and UpdateVersion brings
 * each entry's QDAS setting into line after an upgrade.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using System.Xml.Serialization;
using System.Windows.Forms.VisualStyles;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput
{
    [Serializable]
    public class DeviationPointDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// 条件グループ名
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_DeviationOutput"; }
        }

        /// <summary>
        /// [条件]表示条件
        /// </summary>
        [XmlElement("DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }

        /// <summary>
        /// Initialised at declaration so the constructor can set display flags on it straight away.
        /// </summary>
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// パラメータ集計値感ス
        /// </summary>
        [XmlElement("ParameterList")]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }
            set
            {
                // Merges rather than replaces: each incoming value is copied into the existing
                // entry, so the concrete collation objects from the constructor stay in place.
                // Keys missing from the input keep their current values. A key that the
                // constructor did not add makes the indexer throw KeyNotFoundException.
                foreach (var item in value.Keys)
                {
                    this.moParameterList[item].Copy(value[item]);
                }
            }
        }
        /// <summary>
        /// Excluded from binary serialization; XML reaches this data only through
        /// SerializeOnly_ParameterList.
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> moParameterList = new SerializableDictionary<E_ParameterCollationType, ParameterCollationValue>();

        /// <summary>
        /// パラメータ集計値感ス
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> ParameterCollationList
        {
            get { return this.moParameterList; }
        }

        /// <summary>
        /// Built once with the constructor's values and changed afterwards only by SaveDefault.
        /// </summary>
        private static readonly DeviationPointDefaultCond Default = new DeviationPointDefaultCond();

        public DeviationPointDefaultCond()
        {
            this.DisplayCondArray.ElementLabel.DisplayFlag = true;
            this.DisplayCondArray.Leader.DisplayFlag = false;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = true;
            this.DisplayCondArray.GeometricFigure.DisplayFlag = false;
            this.DisplayCondArray.CalcPoint.DisplayFlag = true;

            // These five keys are the only ones present, so Copy and the serialization setter can
            // only fill these types.
            moParameterList.Add(E_ParameterCollationType.X, new CollationX(null));
            moParameterList.Add(E_ParameterCollationType.Z, new CollationZ(null));
            moParameterList.Add(E_ParameterCollationType.PP, new CollationPP(null));
            moParameterList.Add(E_ParameterCollationType.DeviationAverage, new CollationDeviationAverage(null));
            moParameterList.Add(E_ParameterCollationType.StandardDeviation, new CollationStandardDeviation(null));
        }

        /// <summary>
        /// 設定を複製する
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">設定</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // The cast throws InvalidCastException if the source is another
            // ContAnaProcessDefaultCond subclass.
            var oItem = (DeviationPointDefaultCond)oContAnaProcessDefaultCond;
            DisplayCondArray.Copy(oItem.DisplayCondArray);

            // Iterates the source's keys and writes into matching entries here, which exist
            // because both objects come from the same constructor.
            foreach (var item in oItem.ParameterCollationList.Keys)
            {
                ParameterCollationList[item].Copy(oItem.ParameterCollationList[item]);
                // Set to null after each copy, so entries copied here hold no process link,
                // whatever Copy carried over.
                ParameterCollationList[item].BaseContAnaProcess = null;
            }
        }

        /// <summary>
        /// 既定値設定
        /// </summary>
        /// <returns>既定値設定</returns>
        public static DeviationPointDefaultCond NewDefault()
        {
            // Callers get the object from Clone rather than Default itself, so editing the result
            // does not touch the shared defaults.
            return (DeviationPointDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 既定条件を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Later NewDefault calls start from these settings, and the entries in Default lose
            // their BaseContAnaProcess through Copy.
            Default.Copy(this);
        }

        /// <summary>
        /// [条件]ツリーノードを追加する
        /// </summary>
        /// <param name="oList">ツリーノードの一覧</param>
        /// <remarks>各サブクラス側でパラメータ変更された際の表示部分を実装する</remarks>
        public override void ParameterDisplayTreeNode(CondTreeNodeList oList)
        {
            oList.Add(new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    // Runs only when the node's panel is made, so the control reads the parameter
                    // list as it stands then, not when the node was added.
                    var oCtl = new CtlParameterDisplayArray();

                    oCtl.InitData(this.ParameterCollationList);

                    return oCtl;
                },
                ResKey = this.ReskeyCondGroupName,
            });
        }

        /// <summary>
        /// [条件]ツリーノードを追加する
        /// </summary>
        /// <param name="oList">ツリーノードの一覧</param>
        public override void DimensionLineCondTreeNode(CondTreeNodeList oList)
        {
            if (null != this.ParameterCollationList)
            {
                oList.Add(new CondAsyncTreeNode()
                {
                    MakePanel = () =>
                    {
                        CtlDimensionLineDisplayArray oCtl = new CtlDimensionLineDisplayArray();
                        oCtl.InitData(this.ParameterCollationList);
                        return oCtl;
                    },
                    ResKey = this.ReskeyCondGroupName,
                });
            }
        }

        #region バージョン対応

        /// <summary>
        /// バージョンアップに伴い設定の整合性を取る
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        internal override void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);
            // QDAS出力設定の整合性を取る
            if (null != ParameterList)
            {
                foreach (var oParamItem in this.ParameterCollationList)
                {
                    // Every entry is checked against the Position measurement type, whatever its
                    // collation type.
                    QDasOutputSettingUtility.CheckQDasParamItem(MeasurementType.Position, oParamItem.Value.QDasParamItem);
                }
            }
        }
        #endregion
    }
}
