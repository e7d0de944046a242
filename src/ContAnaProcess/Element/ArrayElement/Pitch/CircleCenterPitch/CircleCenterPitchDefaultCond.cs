/*
 * Holds the default settings for measuring the spacing between circle centres, and keeps one
 * shared static template from which new defaults are cloned. The fields are not serialized
 * directly; the XML properties write them out, and on load the setters copy values into the
 * objects the constructor already built. The constructor creates a fixed layout: 101 pitch-circle
 * entries (indices 0 to 100), four summary parameters, and 100 per-pitch parameters starting at
 * Pitch1. Copy, CheckData and the save-default methods all index this layout directly, so they
 * need it to be complete. UpdateVersion pads the circle list back to 101 entries when an older
 * file held fewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.PitchCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch
{
    /// <summary>
    /// 円中心の間隔のデフォルト条件
    /// </summary>
    [Serializable]
    public class CircleCenterPitchDefaultCond : ContAnaProcessDefaultCond
    {
        #region define
        #region 処理条件
        #region サブ条件
        /// <summary>
        /// 表示条件配列
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        #endregion
        /// <summary>
        /// 計算条件
        /// </summary>
        [NonSerialized]
        private CircleCenterPitchCalcCond moCircleCenterPitchCalcCond = new CircleCenterPitchCalcCond();
        #endregion

        #region 演算結果
        /// <summary>
        /// 間隔リスト
        /// </summary>
        [NonSerialized]
        private SerializableCollection<CalcElement> moPitchCircleList = new SerializableCollection<CalcElement>();
        /// <summary>
        /// Keyed by parameter type. The constructor fills it with Sum, MaxPitch, MinPitch,
        /// AveragePitch and 100 consecutive pitch keys beginning at Pitch1.
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
        #endregion
        #endregion

        #region property
        #region 処理条件
        #region サブ条件
        /// <summary>
        /// 計算表示条件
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
        #endregion
        /// <summary>
        /// 計算条件
        /// </summary>
        [XmlElement(ElementName = "CircleCenterPitchCalcCond")]
        public CircleCenterPitchCalcCond CircleCenterPitchCalcCond
        {
            get
            {
                return moCircleCenterPitchCalcCond;
            }
            set
            {
                moCircleCenterPitchCalcCond = value;
            }
        }
        #endregion
        #region 計測結果
        /// <summary>
        /// シリアライズ用計算間隔リスト
        /// </summary>
        [XmlElement(ElementName = "PitchCircleList")]
        public SerializableCollection<CalcElement> SerializeOnly_CalcElementList
        {
            get
            {
                return this.moPitchCircleList;
            }
            set
            {
                // The existing contents are cleared and replaced with clones of the supplied
                // elements, so this instance never holds the caller's element objects.
                this.moPitchCircleList.Clear();
                foreach (CalcElement oCircle in value)
                {
                    moPitchCircleList.Add((CalcElement)(oCircle.Clone()));
                }
            }
        }
        /// <summary>
        /// 間隔リスト
        /// </summary>
        [XmlIgnore]
        public SerializableCollection<CalcElement> PitchCircleList
        {
            get
            {
                return this.moPitchCircleList;
            }
        }
        /// <summary>
        /// シリアライズ用パラメータリスト
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get
            {
                return this.moParameterList;
            }
            set
            {
                // Values are copied into entries that already exist; no entry is added. A key not
                // created by the constructor would throw KeyNotFoundException, and keys missing
                // from the loaded data keep their constructor defaults.
                foreach (E_ParameterType eType in value.Keys)
                {
                    moParameterList[eType].Copy(value[eType]);
                }
            }
        }
        /// <summary>
        /// パラメータリスト
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get
            {
                return this.moParameterList;
            }
        }
        #endregion
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CircleCenterPitchDefaultCond()
        {
            // By default only calculation points are displayed; labels, leaders, geometric points
            // and figures are hidden.
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = false;
            DisplayCondArray.CalcPoint.DisplayFlag = true;
            // Uses <= so 101 entries are created, indices 0 to 100. Copy, CheckData and the
            // save-default methods index exactly this range.
            for (int ilCnt = 0; ilCnt <= 100; ilCnt++)
            {
                PitchCircleList.Add(new CalcPitchCircle());
            }
            this.ParameterList.Add(E_ParameterType.Sum, new ValueSum());
            this.ParameterList.Add(E_ParameterType.MaxPitch, new ValueMaxPitch());
            this.ParameterList.Add(E_ParameterType.MinPitch, new ValueMinPitch());
            this.ParameterList.Add(E_ParameterType.AveragePitch, new ValueAveragePitch());

            for (int i = 0; i < 100; i++)
            {
                // Adds i to the enum value, so i = 0 gives Pitch1 and i = 99 gives the 100th key
                // after it. This relies on those 100 enum values being consecutive.
                E_ParameterType eType = (E_ParameterType)E_ParameterType.Pitch1 + i;
                ParameterValue oValue = new ValueXDiff();
                // Each per-pitch value starts with its dimension line shown.
                oValue.DimensionLineVisibled = true;
                this.ParameterList.Add(eType, oValue);
            }
        }
        #endregion

        #region method
        #region ContAnaDefaultCond
        /// <summary>
        /// データをコピーして返す
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">コピー元のContAnaProcessDefaultCondクラス</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // The source must be a CircleCenterPitchDefaultCond; any other type makes the cast
            // throw InvalidCastException.
            CircleCenterPitchDefaultCond oCircleCenterPitchDefaultCond = (CircleCenterPitchDefaultCond)oContAnaProcessDefaultCond;
            this.DisplayCondArray.Copy(oCircleCenterPitchDefaultCond.DisplayCondArray);
            this.CircleCenterPitchCalcCond.Copy(oCircleCenterPitchDefaultCond.CircleCenterPitchCalcCond);
            // Copies element by element into the existing entries, so both lists need at least 101
            // entries. UpdateVersion guarantees this for loaded data.
            for (int ilCnt = 0; ilCnt <= 100; ilCnt++)
            {
                this.PitchCircleList[ilCnt].Copy(oCircleCenterPitchDefaultCond.PitchCircleList[ilCnt]);
            }
            // Iterates the source's keys, so each of them must also exist in this dictionary;
            // entries are updated in place, not replaced.
            foreach (E_ParameterType eType in oCircleCenterPitchDefaultCond.ParameterList.Keys)
            {
                this.ParameterList[eType].Copy(oCircleCenterPitchDefaultCond.ParameterList[eType]);
            }
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            this.DisplayCondArray.CheckData();
            this.CircleCenterPitchCalcCond.CheckData();
            // Checks the same fixed 101 entries that the constructor creates.
            for (int i = 0; i <= 100; i++)
            {
                PitchCircleList[i].CheckData();
            }
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oData in this.ParameterList)
            {
                oData.Value.CheckData();
            }
        }
        #endregion

        #region 処理条件
        /// <summary>
        /// Shared template built once by the constructor. SaveDefault overwrites its contents, and
        /// NewDefault clones it.
        /// </summary>
        static readonly CircleCenterPitchDefaultCond Default = new CircleCenterPitchDefaultCond();

        public static CircleCenterPitchDefaultCond NewDefault()
        {
            // Returns a clone, so callers can modify the result without changing the shared
            // template.
            return (CircleCenterPitchDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 初期値を保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Copies this instance into the template, so every later NewDefault call starts from
            // these settings.
            Default.Copy(this);
        }
        #endregion

        #region IParameterDisplayCond
        public override string ReskeyCondGroupName
        {
            get
            {
                return "Res_CircleCenterPitch";
            }
        }

        public override void ParameterDisplayTreeNode(CondTreeNodeList oList)
        {
            CondAsyncTreeNode oNode = new CondAsyncTreeNode();
            // The panel is built only when the delegate runs. It captures this instance and passes
            // its live parameter and circle lists to the control.
            oNode.MakePanel = delegate()
            {
                CtlParameterDisplayArrayPitch oPitchCondCtl = new CtlParameterDisplayArrayPitch();
                oPitchCondCtl.InitData(this.ReskeyCondGroupName, this.ParameterList, this.PitchCircleList);
                return oPitchCondCtl;
            };
            oNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oNode);
        }

        public override void SaveDefaultParameterDisplay()
        {
            // Copies everything into the template first; the loops below then overwrite only the
            // Visible flags.
            this.SaveDefault();
            for (int i = 0; i <= 100; i++)
            {
                // Entry 0 is the template for every circle. Its Visible flags are written to all
                // 101 entries of Default, replacing whatever entries 1 to 100 held in this
                // instance.
                foreach (E_ParameterType eType in this.PitchCircleList[0].ParameterList.Keys)
                {
                    Default.PitchCircleList[i].ParameterList[eType].Visible
                        = this.PitchCircleList[0].ParameterList[eType].Visible;
                }
            }
            // Likewise, Pitch1's Visible is copied to all 100 pitch keys. For example, if Pitch1
            // is hidden here, Pitch1 through Pitch100 are all hidden in Default.
            for (int i = 0; i < 100; i++)
            {
                E_ParameterType eType = (E_ParameterType)E_ParameterType.Pitch1 + i;
                Default.ParameterList[eType].Visible
                    = this.ParameterList[E_ParameterType.Pitch1].Visible;
            }
        }
        #endregion

        #region IDimensionLineCond
        public override void DimensionLineCondTreeNode(CondTreeNodeList oList)
        {
            CondAsyncTreeNode oNode = new CondAsyncTreeNode();
            oNode.MakePanel = delegate()
            {
                CtlDimensionLineDisplayArrayPitch oPitchCondCtl = new CtlDimensionLineDisplayArrayPitch();
                oPitchCondCtl.InitData(this.ReskeyCondGroupName
                    , this.ParameterList[E_ParameterType.Pitch1], this.PitchCircleList[0]);
                return oPitchCondCtl;
            };
            oNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oNode);
        }

        public override void SaveDefaultDimensionLineDisplay()
        {
            // Unlike SaveDefaultParameterDisplay, SaveDefault is not called here, so only the
            // dimension-line settings reach the template. Entry 0's settings are copied to all 101
            // entries of Default.
            for (int i = 0; i <= 100; i++)
            {
                foreach (E_ParameterType eType in this.PitchCircleList[0].ParameterList.Keys)
                {
                    // Parameters without a dimension-line condition are skipped, so only those
                    // that have one copy visibility and the front and back additions.
                    if (this.PitchCircleList[0].ParameterList[eType].DimensionLineCond != null)
                    {
                        Default.PitchCircleList[i].ParameterList[eType].DimensionLineVisibled
                            = this.PitchCircleList[0].ParameterList[eType].DimensionLineVisibled;
                        Default.PitchCircleList[i].ParameterList[eType].DimensionLineCond.AdditionFront
                            = this.PitchCircleList[0].ParameterList[eType].DimensionLineCond.AdditionFront;
                        Default.PitchCircleList[i].ParameterList[eType].DimensionLineCond.AdditionBack
                            = this.PitchCircleList[0].ParameterList[eType].DimensionLineCond.AdditionBack;
                    }
                }
            }
            // Pitch1's visibility and front and back additions are copied to every pitch key.
            // These are read without a null check, so Pitch1 through Pitch100 must have a
            // DimensionLineCond.
            for (int i = 0; i < 100; i++)
            {
                E_ParameterType eType = (E_ParameterType)E_ParameterType.Pitch1 + i;
                Default.ParameterList[eType].DimensionLineVisibled
                    = this.ParameterList[E_ParameterType.Pitch1].DimensionLineVisibled;
                Default.ParameterList[eType].DimensionLineCond.AdditionFront
                    = this.ParameterList[E_ParameterType.Pitch1].DimensionLineCond.AdditionFront;
                Default.ParameterList[eType].DimensionLineCond.AdditionBack
                    = this.ParameterList[E_ParameterType.Pitch1].DimensionLineCond.AdditionBack;
            }
        }
        #endregion
        #endregion

        #region バージョンアップ処理
        internal override void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);
            // Pads the list to 101 entries for files saved with fewer. For example, 50 loaded
            // entries give 51 new CalcPitchCircle objects. A list already at 101 or longer is left
            // unchanged.
            int ilCnt = 101 - this.moPitchCircleList.Count;
            if (ilCnt > 0)
            {
                for (int i = 0; i < ilCnt; i++)
                {
                    moPitchCircleList.Add(new CalcPitchCircle());
                }
            }
        }
        #endregion
    }
}
