/*
 * Defines the stored default condition for the screw diameter process: display flags, a
 * ScrewDiameterCond and a dictionary of result parameters keyed by E_ParameterType. The
 * constructor builds the fixed set of parameter entries, and later the serialization setter, Copy
 * and CheckData all work on those existing entries. A static Default instance serves as the
 * template: NewDefault hands out clones of it, and SaveDefault overwrites it with the current
 * instance's values so that later NewDefault calls start from them.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    [Serializable]
    public class ScrewDiameterDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// Built once when the type is initialized and changed afterwards only through SaveDefault.
        /// Every instance shares this same object.
        /// </summary>
        static readonly ScrewDiameterDefaultCond Default = new ScrewDiameterDefaultCond();

        [NonSerialized]
        DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        /// Displayed condition
        [XmlElement(ElementName = nameof(DisplayCondArray))]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        [NonSerialized]
        ScrewDiameterCond moScrewDiameterCond = new ScrewDiameterCond();
        [XmlElement(ElementName = nameof(ScrewDiameterCond))]
        public ScrewDiameterCond ScrewDiameterCond
        {
            get { return this.moScrewDiameterCond; }
            set { this.moScrewDiameterCond = value; }
        }

        [NonSerialized]
        SerializableDictionary<E_ParameterType, ParameterValue> moParameterList =
            new SerializableDictionary<E_ParameterType, ParameterValue>();
        /// <summary>
        /// Calculation result parameter list (Serialization-only)
        /// </summary>
        /// <see cref="ParameterList"/>
        [XmlElement(ElementName = nameof(ParameterList))]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }
            // Does not replace the dictionary. Each incoming entry is copied into the entry
            // already held under the same key, so the key set stays the five entries built by the
            // constructor, and incoming keys must be among them.
            set
            {
                foreach (E_ParameterType type in value.Keys)
                {
                    this.moParameterList[type].Copy(value[type]);
                }
            }
        }

        /// <summary>
        /// Calculation result parameter list
        /// </summary>
        /// <see cref="SerializeOnly_ParameterList"/>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList =>
            this.moParameterList;

        public ScrewDiameterDefaultCond() : base()
        {
            // By default only the geometric figure is shown, and the other four display items
            // start hidden.
            this.DisplayCondArray.ElementLabel.DisplayFlag = false;
            this.DisplayCondArray.Leader.DisplayFlag = false;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            this.DisplayCondArray.GeometricFigure.DisplayFlag = true;
            this.DisplayCondArray.CalcPoint.DisplayFlag = false;

            // Calculation result parameter list
            this.moParameterList.Add(
                E_ParameterType.SumMount, new ValueSumMount() );
            this.moParameterList.Add(
                E_ParameterType.AveragePitchDiameter, new ValueAveragePitchDiameter() );
            this.moParameterList.Add(
                E_ParameterType.MaxPitchDiameter, new ValueMaxPitchDiameter() );
            this.moParameterList.Add(
                E_ParameterType.MinPitchDiameter, new ValueMinPitchDiameter() );

            // Only PitchDiameter1 has its dimension line made visible. The other four entries keep
            // their own defaults.
            var pitchDiameter = new ValuePitchDiameter { DimensionLineVisibled = true };
            this.moParameterList.Add(E_ParameterType.PitchDiameter1, pitchDiameter);
        }
            
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond"></param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // Base values are copied first. The cast then throws InvalidCastException if the
            // argument is a different ContAnaProcessDefaultCond subtype.
            base.Copy(oContAnaProcessDefaultCond);
            ScrewDiameterDefaultCond obj = (ScrewDiameterDefaultCond)oContAnaProcessDefaultCond;

            this.DisplayCondArray.Copy(obj.DisplayCondArray);

            this.ScrewDiameterCond.Copy(obj.ScrewDiameterCond);

            // Iterates obj's keys and copies into the matching entries already held here, so both
            // instances need the same keys.
            foreach (E_ParameterType key in obj.ParameterList.Keys)
            {
                this.ParameterList[key].Copy(obj.ParameterList[key]);
            }
        }

        /// <summary>
        /// Initial check of data
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            this.DisplayCondArray.CheckData();

            this.ScrewDiameterCond.CheckData();

            foreach (var pair in this.ParameterList)
            {
                pair.Value.CheckData();
            }
        }

        /// <summary>
        /// Returns the new default condition
        /// </summary>
        /// <returns></returns>
        public static ScrewDiameterDefaultCond NewDefault()
        {
            // Returns a new object from Default.Clone, cast back to this type. Callers edit that
            // object and call SaveDefault to change the template itself.
            return (ScrewDiameterDefaultCond)Default.Clone();
        }

        /// <summary>
        /// Save current condition as default condition
        /// </summary>
        public override void SaveDefault()
        {
            // Copies into the shared Default instead of replacing it, so the static reference
            // stays the same object.
            Default.Copy(this);
        }

        public override string ReskeyCondGroupName
        {
            // A fixed key for this class, the same for every instance.
            get { return "Res_ScrewDiameter"; }
        }
    }
}
