/*
 * Holds the default conditions for a line-pitch analysis: display flags, calculation conditions, a
 * list of 101 pitch-cross-angle elements and a parameter dictionary of Sum, MaxPitch, MinPitch,
 * AveragePitch plus 100 per-pitch X-difference entries. A private static Default instance, built
 * by the constructor, is the template that NewDefault clones and that SaveDefault overwrites from
 * the current instance. XML serialization goes through the SerializeOnly_ properties. The
 * tree-node methods hand lazily built editing panels the live collections, and the SaveDefault
 * display methods spread the first entry's settings across all entries of Default.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.PitchCrossAngle;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    [Serializable]
    public class LinePitchDefaultCond : ContAnaProcessDefaultCond
    {
        #region Public properties

        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        [XmlElement(ElementName = "LinePitchCalcCond")]
        public LinePitchCalcCond LinePitchCalcCond
        {
            get { return this.moLinePitchCalcCond; }
            set { this.moLinePitchCalcCond = value; }
        }

        /// <summary>
        /// The setter clears the list and refills it with clones of the incoming elements, so the
        /// count afterwards follows the XML. A shorter list is padded back to 101 by UpdateVersion.
        /// </summary>
        [XmlElement(ElementName = "PitchCrossAngleList")]
        public SerializableCollection<CalcElement> SerializeOnly_CalcElementList
        {
            get { return moPitchCrossAngleList; }
            set { moPitchCrossAngleList.Clear(); foreach (CalcElement oCalcElement in value) { moPitchCrossAngleList.Add((CalcElement)oCalcElement.Clone()); } }
        }

        [XmlIgnore]
        public SerializableCollection<CalcElement> PitchCrossAngleList
        {
            get { return moPitchCrossAngleList; }
        }

        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return moParameterList; }
            // Only keys the constructor already added can be written, because each incoming value
            // is copied into the existing entry rather than stored. That keeps each entry's
            // constructed ValueXDiff or value type in place.
            set
            {
                foreach (E_ParameterType eParameterType in value.Keys)
                {
                    moParameterList[eParameterType].Copy(value[eParameterType]);
                }
            }
        }

        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return this.moParameterList; }
        }

        #endregion

        #region Private member variables

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor can set display
        /// flags and fill the collections straight away.
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        [NonSerialized]
        private LinePitchCalcCond moLinePitchCalcCond = new LinePitchCalcCond();
        [NonSerialized]
        private SerializableCollection<CalcElement> moPitchCrossAngleList = new SerializableCollection<CalcElement>();
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        #endregion

        #region Constructor

        public LinePitchDefaultCond()
        {
            // Label, leader, geometric point and figure start hidden, while the calculation point
            // starts shown.
            this.DisplayCondArray.ElementLabel.DisplayFlag = false;
            this.DisplayCondArray.Leader.DisplayFlag = false;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            this.DisplayCondArray.GeometricFigure.DisplayFlag = false;

            this.DisplayCondArray.CalcPoint.DisplayFlag = true;

            // Copy, CheckData and both save methods index entries 0 to 100, so this list must hold
            // at least 101 entries.
            for (int iIndex = 0; iIndex < 101; iIndex++)
            {
                this.moPitchCrossAngleList.Add(new CalcPitchCrossAngle());
            }

            this.moParameterList.Add(E_ParameterType.Sum, new ValueSum());
            this.moParameterList.Add(E_ParameterType.MaxPitch, new ValueMaxPitch());
            this.moParameterList.Add(E_ParameterType.MinPitch, new ValueMinPitch());
            this.moParameterList.Add(E_ParameterType.AveragePitch, new ValueAveragePitch());

            // Pitch1 + iIndex assumes the 100 pitch enum values are consecutive. For example,
            // iIndex 99 yields Pitch1 + 99. Each per-pitch entry starts with its dimension line
            // visible.
            for (int iIndex = 0; iIndex < 100; iIndex++)
            {
                E_ParameterType eParameterType = E_ParameterType.Pitch1 + iIndex;
                ValueXDiff oValueXDiff = new ValueXDiff();
                oValueXDiff.DimensionLineVisibled = true;
                this.moParameterList.Add(eParameterType, oValueXDiff);
            }
        }

        #endregion

        #region Protected method(Override)

        /// <summary>
        /// Copies this state from another instance in place. The cast throws if the source is a
        /// different ContAnaProcessDefaultCond subclass.
        /// </summary>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            LinePitchDefaultCond oLinePitchDefaultCond = (LinePitchDefaultCond)oContAnaProcessDefaultCond;

            this.DisplayCondArray.Copy(oLinePitchDefaultCond.DisplayCondArray);
            this.LinePitchCalcCond.Copy(oLinePitchDefaultCond.LinePitchCalcCond);

            // Assumes both instances hold at least 101 cross-angle entries. A list shortened by
            // deserialization needs UpdateVersion to run first.
            for (int iIndex = 0; iIndex < 101; iIndex++)
            {
                this.PitchCrossAngleList[iIndex].Copy(oLinePitchDefaultCond.PitchCrossAngleList[iIndex]);
            }

            // Walks the source's keys and copies each one into this instance's matching entry, so
            // both dictionaries are expected to share the same key set.
            foreach (E_ParameterType eParameterType in oLinePitchDefaultCond.ParameterList.Keys)
            {
                this.ParameterList[eParameterType].Copy(oLinePitchDefaultCond.ParameterList[eParameterType]);
            }
        }

        /// <summary>
        /// Validates the base part first, then the display, calculation, cross-angle and parameter
        /// parts in that order.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            this.DisplayCondArray.CheckData();
            this.LinePitchCalcCond.CheckData();

            for (int iIndex = 0; iIndex < 101; iIndex++)
            {
                this.PitchCrossAngleList[iIndex].CheckData();
            }

            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameterValue in this.ParameterList)
            {
                oParameterValue.Value.CheckData();
            }
        }

        #endregion

        #region Public static method

        /// <summary>
        /// Built once when the type is initialized and shared by every instance. It acts as the
        /// mutable template for new conditions.
        /// </summary>
        private static readonly LinePitchDefaultCond Default = new LinePitchDefaultCond();

        /// <summary>
        /// Returns a clone so callers can change the result without altering the shared template.
        /// </summary>
        public static LinePitchDefaultCond NewDefault()
        {
            return (LinePitchDefaultCond)LinePitchDefaultCond.Default.Clone();
        }

        /// <summary>
        /// Overwrites the template, so later NewDefault calls return this instance's settings.
        /// </summary>
        public override void SaveDefault()
        {
            LinePitchDefaultCond.Default.Copy(this);
        }

        #endregion
        #region ICondParameterDisplayControl メンバ

        /// <summary>
        /// Serves as both the node's resource key and the group name passed to each panel.
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get { return "Res_LinePitch";}
        }


        public override void ParameterDisplayTreeNode(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode oNode = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();
            // The delegate runs only when the panel is needed. It captures this, so the panel
            // receives the live ParameterList and PitchCrossAngleList references rather than
            // copies.
            oNode.MakePanel = delegate
            {
                CtlParameterDisplayArrayPitch oParameterDisplayArray = new CtlParameterDisplayArrayPitch();
                oParameterDisplayArray.InitData(this.ReskeyCondGroupName,
                                                this.ParameterList,
                                                this.PitchCrossAngleList);

                return oParameterDisplayArray;
            };
            oNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oNode);
        }


        public override void SaveDefaultParameterDisplay()
        {
            // Copies everything into Default first, then overrides visibility so that the first
            // entry's choices apply to all entries.
            this.SaveDefault();
            #region 交差角対応なし

            for (int iIndex = 0; iIndex < 101; iIndex++)
            {
                // Uses the keys of entry 0 for all 101 Default entries, so every entry must
                // contain those keys. For example, if a parameter is hidden in entry 0, it becomes
                // hidden in entries 0 to 100.
                foreach (Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.E_ParameterType eParameterType in this.moPitchCrossAngleList[0].ParameterList.Keys)
                {
                    Default.moPitchCrossAngleList[iIndex].ParameterList[eParameterType].Visible = moPitchCrossAngleList[0].ParameterList[eParameterType].Visible;
                }
            }
            for (int iIndex = 0; iIndex < 100; iIndex++)
            {
                Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.E_ParameterType eParameterType = E_ParameterType.Pitch1 + iIndex;
                // Every pitch from Pitch1 to Pitch100 takes Pitch1's visibility, which matches the
                // editing panel exposing only a single pitch.
                Default.ParameterList[eParameterType].Visible = ParameterList[E_ParameterType.Pitch1].Visible;
            }
            #endregion
        }

        public override void DimensionLineCondTreeNode(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList oList)
        {
            Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode oNode = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();
            oNode.MakePanel = delegate
            {

                // The panel edits only Pitch1 and cross-angle entry 0.
                // SaveDefaultDimensionLineDisplay then spreads those two entries to the rest.
                CtlDimensionLineDisplayArrayPitch oParameterDisplayArray = new CtlDimensionLineDisplayArrayPitch();
                oParameterDisplayArray.InitData(this.ReskeyCondGroupName,
                                                this.ParameterList[E_ParameterType.Pitch1],
                                                this.PitchCrossAngleList[0]);

                return oParameterDisplayArray;
            };
            oNode.ResKey = this.ReskeyCondGroupName;
            oList.Add(oNode);
        }

        public override void SaveDefaultDimensionLineDisplay()
        {
            #region 交差角対応なし
            // Unlike SaveDefaultParameterDisplay, this does not call SaveDefault first. Only
            // dimension-line visibility and the front and back additions reach Default.
            for (int iIndex = 0; iIndex < 101; iIndex++)
            {
                foreach (Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.E_ParameterType eParameterType in this.moPitchCrossAngleList[0].ParameterList.Keys)
                {
                    // Parameters without a DimensionLineCond in entry 0 are skipped, so nothing is
                    // copied for them in any entry.
                    if (moPitchCrossAngleList[0].ParameterList[eParameterType].DimensionLineCond != null)
                    {
                        Default.moPitchCrossAngleList[iIndex].ParameterList[eParameterType].DimensionLineVisibled = moPitchCrossAngleList[0].ParameterList[eParameterType].DimensionLineVisibled;
                        Default.moPitchCrossAngleList[iIndex].ParameterList[eParameterType].DimensionLineCond.AdditionFront = moPitchCrossAngleList[0].ParameterList[eParameterType].DimensionLineCond.AdditionFront;
                        Default.moPitchCrossAngleList[iIndex].ParameterList[eParameterType].DimensionLineCond.AdditionBack = moPitchCrossAngleList[0].ParameterList[eParameterType].DimensionLineCond.AdditionBack;
                    }
                }
            }
            for (int iIndex = 0; iIndex < 100; iIndex++)
            {
                Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.E_ParameterType eParameterType = E_ParameterType.Pitch1 + iIndex;
                // Each of the 100 pitches receives Pitch1's dimension-line visibility and its
                // front and back additions.
                Default.ParameterList[eParameterType].DimensionLineVisibled = ParameterList[E_ParameterType.Pitch1].DimensionLineVisibled;
                Default.ParameterList[eParameterType].DimensionLineCond.AdditionFront = ParameterList[E_ParameterType.Pitch1].DimensionLineCond.AdditionFront;
                Default.ParameterList[eParameterType].DimensionLineCond.AdditionBack = ParameterList[E_ParameterType.Pitch1].DimensionLineCond.AdditionBack;
            }

            #endregion
        }
        #endregion

        internal override void UpdateVersion(Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionCond oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            // Pads the cross-angle list up to 101 entries after loading. For example, 95 loaded
            // entries give a count of 6 new CalcPitchCrossAngle entries. A list of 101 or more
            // gives zero or less, so nothing is added and nothing is trimmed.
            int countPitchCrossAngleList = 101 - moPitchCrossAngleList.Count;
            if (countPitchCrossAngleList > 0)
            {
                for (int i = 0; i < countPitchCrossAngleList; i++)
                {
                    this.moPitchCrossAngleList.Add(new CalcPitchCrossAngle());
                }
            }
        }


    }
}
