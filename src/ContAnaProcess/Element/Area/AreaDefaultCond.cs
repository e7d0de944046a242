/*
 * Holds the template of default conditions for area calculations: a display array in which only
 * the geometric figure is shown, and a parameter list seeded with one Area value. A single static
 * instance is the template. NewDefault hands out clones of it, and SaveDefault copies an
 * instance's settings back into it, so later NewDefault calls return the saved values. Copy and
 * the serialization setter update existing entries in place instead of replacing the objects.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Area;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area
{
    [System.Serializable]
    public class AreaDefaultCond : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// Built by the constructor below when the type is initialized, so it starts with the same
        /// flags and Area entry as any new instance.
        /// </summary>
        private static readonly AreaDefaultCond Default = new AreaDefaultCond();

        public AreaDefaultCond()
        {
            DisplayCondArray.ElementLabel.DisplayFlag = false;
            DisplayCondArray.Leader.DisplayFlag = false;
            DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            DisplayCondArray.GeometricFigure.DisplayFlag = true;
            DisplayCondArray.CalcPoint.DisplayFlag = false;
            moParameterList.Add(E_ParameterType.Area, new ValueArea());
        }

        public override string ReskeyCondGroupName
        {
            get { return "Res_CalcDataArea"; }
        }

        /// <summary>
        /// The backing fields are NonSerialized, so binary formatting skips them, and XML
        /// serialization reaches them only through the public properties.
        /// </summary>
        [System.NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();
        [System.Xml.Serialization.XmlElement(ElementName = @"DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }

        [System.NonSerialized]
        private readonly SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
        [System.Xml.Serialization.XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return moParameterList; }
            // Copies each incoming value into the entry the constructor already created, keeping
            // the existing ParameterValue objects; an incoming key is looked up here, not added.
            set
            {
                foreach (var oKey in value.Keys)
                {
                    moParameterList[oKey].Copy(value[oKey]);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return moParameterList; }
        }

        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // The cast requires the source to be an AreaDefaultCond; any other
            // ContAnaProcessDefaultCond throws InvalidCastException.
            AreaDefaultCond oSrc = (AreaDefaultCond)oContAnaProcessDefaultCond;
            DisplayCondArray.Copy(oSrc.DisplayCondArray);
            foreach (var oKey in oSrc.ParameterList.Keys)
            {
                ParameterList[oKey].Copy(oSrc.ParameterList[oKey]);
            }
        }

        public override void CheckData()
        {
            base.CheckData();

            DisplayCondArray.CheckData();
            foreach (var idValuePair in ParameterList)
            {
                idValuePair.Value.CheckData();
            }
        }

        public static AreaDefaultCond NewDefault()
        {
            // Returns a clone, so callers can edit their copy without touching the template.
            return (AreaDefaultCond)Default.Clone();
        }

        public override void SaveDefault()
        {
            // AreaElement.SaveDefault fills a clone and calls this on it, which writes the values
            // into the static template.
            Default.Copy(this);
        }

    }
} 
