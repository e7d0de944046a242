/*
 * Holds the default distance-measurement conditions: a display-condition set with only the
 * calculation point left visible, and a parameter list keyed by type that starts with a length
 * entry and a distance-sum entry. A static template instance is built once. NewDefault hands out
 * clones of it, and SaveDefault overwrites it from an instance, so saved values become the
 * starting point for later NewDefault calls. Copy, XML loading and SaveDefault write into the
 * existing ParameterValue objects by key instead of replacing them. The two tree-node methods each
 * add a length node and a distance-sum node whose panels are built lazily from the current
 * parameter values.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance
{
    /// <summary>
    /// 距離計測要素条件。
    /// </summary>
    [Serializable]
    public class DistanceDefaultCond : ContAna.ContAnaProcess.ContAnaProcessDefaultCond
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DistanceDefaultCond()
        {
            // Field initializers have already created the display array and parameter list when
            // this body runs, so both can be written here; the Len and DistanceSum entries added
            // after these flags are the full key set that the XML setter, Copy and the tree-node
            // panels index into directly.
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = false;
            DisplayCondArray.CalcPoint.DisplayFlag = true;

            // 長さ。
            moParameterList.Add(E_ParameterType.Len, new ValueLen());
            // 距離和。
            moParameterList.Add(E_ParameterType.DistanceSum, new ValueDistanceSum());
        }

        /// <summary>
        /// Process-wide template built by the same constructor; callers never receive it directly,
        /// because NewDefault clones it and SaveDefault overwrites it, so each NewDefault result
        /// starts from whatever was last saved.
        /// </summary>
        private static readonly DistanceDefaultCond Default = new DistanceDefaultCond();

        /// <summary>
        /// Excluded from binary serialization; XML serialization goes through the public
        /// DisplayCondArray property instead.
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 画面表示条件クラスを取得、設定する。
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
        /// Holds the ParameterValue objects created in the constructor; the XML setter and Copy
        /// only copy into these objects, so they stay the same objects for the life of the
        /// instance.
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// シリアライズ用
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
                // Loaded values are copied into the existing entries, so each incoming key must
                // already be present (Len or DistanceSum), and keys missing from the loaded data
                // keep their constructor values.
                foreach (E_ParameterType oKey in value.Keys)
                {
                    moParameterList[oKey].Copy(value[oKey]);
                }
            }
        }

        /// <summary>
        /// パラメータ情報。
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
        /// 解析条件内容のコピーを行う。
        /// </summary>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // The base part is copied first; the cast then requires the argument to be a
            // DistanceDefaultCond and throws InvalidCastException for any other subclass.
            base.Copy(oContAnaProcessDefaultCond);
            var oDistanceDefaultCond = (DistanceDefaultCond)oContAnaProcessDefaultCond;
            DisplayCondArray.Copy(oDistanceDefaultCond.DisplayCondArray);

            // Copies each of the source's values into this instance's entry with the same key, so
            // both sides need the same key set, which the constructor gives every instance.
            foreach (var oKey in oDistanceDefaultCond.ParameterList.Keys)
            {
                ParameterList[oKey].Copy(oDistanceDefaultCond.ParameterList[oKey]);
            }
        }

        /// <summary>
        /// パラメータ情報、表示条件のデータチェックを行う。
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            DisplayCondArray.CheckData();
            foreach (var oParameter in ParameterList)
            {
                oParameter.Value.CheckData();
            }
        }

        /// <summary>
        /// 規定値で設定されたインスタンスを返します。
        /// </summary>
        /// <returns></returns>
        public static DistanceDefaultCond NewDefault()
        {
            // Returning a clone keeps callers from editing the shared template through the result.
            return (DistanceDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 規定値を保存します。
        /// </summary>
        public override void SaveDefault()
        {
            // Writes this instance's values into the template, so later NewDefault calls start
            // from them.
            Default.Copy(this);
        }

        /// <summary>
        /// 条件グループ名のリソースキー
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_Distance"; }
        }

        /// <summary>
        /// パラメータ条件情報を表示を行うためのツリーノードを追加する。
        /// </summary>
        /// <param name="oList">追加対象ツリーノードリスト</param>
        public override void ParameterDisplayTreeNode(CondTreeNodeList oList)
        {
            // MakePanel runs only when the node needs its panel, and the lambda reads
            // ParameterList at that moment, so the panel shows the values current then; the
            // one-entry dictionary limits it to the length parameter.
            oList.Add(new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var oParameter = new CtlParameterDisplayArray();
                    var sourceDic = new System.Collections.Generic.Dictionary<E_ParameterType, ParameterValue>();
                    sourceDic.Add(E_ParameterType.Len, ParameterList[E_ParameterType.Len]);
                    oParameter.InitData(sourceDic);
                    return oParameter;
                },
                ResKey = ReskeyCondGroupName
            });

            // 計測長さ
            oList.Add(new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var oParameter = new CtlParameterDisplayArray();
                    var sourceDic = new System.Collections.Generic.Dictionary<E_ParameterType, ParameterValue>();
                    sourceDic.Add(E_ParameterType.DistanceSum, ParameterList[E_ParameterType.DistanceSum]);
                    oParameter.InitData(sourceDic);
                    return oParameter;
                },
                ResKey = "Res_DistanceMeasureLength"
            });
        }

        /// <summary>
        /// 寸法線、寸法値条件のツリーノードを返します。
        /// </summary>
        /// <param name="oList">追加対象ツリーノードリスト</param>
        public override void DimensionLineCondTreeNode(CondTreeNodeList oList)
        {
            // Same two-node layout as ParameterDisplayTreeNode, but each panel is a dimension line
            // control: Len under the group name, then DistanceSum under the measure-length key.
            oList.Add(new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var oDimensionLineDisplayArray = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray.CtlDimensionLineDisplayArray();
                    var sourceDic = new System.Collections.Generic.Dictionary<E_ParameterType, ParameterValue>();
                    sourceDic.Add(E_ParameterType.Len, ParameterList[E_ParameterType.Len]);
                    oDimensionLineDisplayArray.InitData(sourceDic);
                    return oDimensionLineDisplayArray;
                },
                ResKey = ReskeyCondGroupName
            });

            // 計測長さ
            oList.Add(new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var oDimensionLineDisplayArray = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray.CtlDimensionLineDisplayArray();
                    var sourceDic = new System.Collections.Generic.Dictionary<E_ParameterType, ParameterValue>();
                    sourceDic.Add(E_ParameterType.DistanceSum, ParameterList[E_ParameterType.DistanceSum]);
                    oDimensionLineDisplayArray.InitData(sourceDic);
                    return oDimensionLineDisplayArray;
                },
                ResKey = "Res_DistanceMeasureLength"
            });

        }
    }
}
