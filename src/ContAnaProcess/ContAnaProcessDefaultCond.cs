/*
 * Holds the default analysis-process conditions: recalculation, error-band and display-form
 * settings, each created with the object and written to XML through its public property. Derived
 * classes supply ParameterList and ReskeyCondGroupName. The base returns null and an empty string,
 * so the tree-node builders and UpdateVersion skip all parameter work unless a subclass overrides
 * them. Copy and CheckData pass through the three sub-conditions in the same fixed order, and
 * Clone rebuilds the runtime type before calling Copy. Both save-display methods route to the
 * abstract SaveDefault.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;

using Brasanor.Selrazo.Tims.SerializationTools;
using KfieldDefinition = Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    #region •\ćˆ—–Aźćˆ—ŹŹłć“ŗĢæśĖæŁ̀īņ╗Ė╝Ė│ »Ę┴╝½╗
    /// <summary>
    /// •\ćˆ—–Aźćˆ—ŹŹłć“ŗĢæśĖæŁ̀īņ“Ą╣║½╗
    /// </summary>
    [Serializable]
    public abstract class ContAnaProcessDefaultCond
    {
        #region ź—ÅļŹ┌
        /// <summary>
        /// XMLĪ╚²µ®╠«▓╦ĄĪ╝║ė¬╦╝░ ◊ŲČ╗ņ¦
        /// </summary>
        [XmlIgnore]
        public virtual SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get
            {
                // The base returns null. Every caller here tests for null and then does nothing,
                // so a subclass must override this to get parameter tree nodes or the QDAS check.
                return null;
            }
        }

        /// <summary> Reskeyż╦╝½ö╝│ »Ę┴╝½╗(æ╝żĘĖ╬Ę╣░ ”“ś┴ČżŅłÓö¬◊ŲČĪ£) </summary>
        [XmlIgnore]
        public virtual string ReskeyCondGroupName
        {
            get
            {
                // Default key is empty. Subclasses override it to set the resource key placed on
                // each tree node built below.
                return string.Empty;
            }
        }

        /// <summary>
        /// NonSerialized affects only binary formatting. XmlSerializer still writes this value
        /// through the public RecalcCond property.
        /// </summary>
        [NonSerialized]
        private RecalcCond moRecalcCond = new RecalcCond();
        /// <summary>
        /// ░ Ņ│╝æ╦╗½Īó“ ╗½╔¦ö£ö╝└╝▒ģ
        /// </summary>
        [XmlElement(ElementName = "RecalcCond")]
        public RecalcCond RecalcCond
        {
            get { return moRecalcCond; }
            // Assigning null here makes later Copy or CheckData calls throw, since they
            // dereference this property without a check.
            set { moRecalcCond = value; }
        }

        [NonSerialized]
        private ErrorBandCond  moErrorBandCond = new ErrorBandCond();
        /// <summary>
        /// ◊ŲĮ╗ū╝ö╝æãīĒ
        /// </summary>
        [XmlElement(ElementName = "ErrorBandCond")]
        public ErrorBandCond ErrorBandCond 
        {
            get { return moErrorBandCond; }
            set { moErrorBandCond = value; }
        }


        /// <summary>
        /// Unlike the other two backing fields, this one has no NonSerialized mark.
        /// </summary>
        private DisplayCondFrmElementCond moDisplayCondFrmElementCond = new DisplayCondFrmElementCond();
        /// <summary>
        /// ▓═─Ż/Ōī▓ĒĮ╠ĮŹŹłć“Ąöū╝
        /// </summary>
        [XmlElement( ElementName = "DisplayCondFrmElementCond")]
        public DisplayCondFrmElementCond DisplayCondFrmElementCond
        {
            get { return moDisplayCondFrmElementCond; }
            set  { moDisplayCondFrmElementCond = value; }
        }

        #endregion

        #region ╣╣ęņ╗« ģ Æģ
        ///<summary>░ į¾╗►┐╗</summary>
        protected ContAnaProcessDefaultCond() { }
        #endregion

        #region Ļ”╗śĖ³╗å╗■
        /// <summary>Saves the current settings as the default.</summary>
        public abstract void SaveDefault();

        /// <summary>Ļ”╗śę“’”ż╝æ═ Ŗ═©╗ÕÆŅź╩ź”ĪŻl▓╔└’Ŗ¾</summary>
        /// <param name="oContAnaProcessDefaultCond ">“ÕĖ╝▓øļŚ═©╗ÕĪÅÆŅź╩ź”Ż¼·īÆī╦┐╗×</param>
        public virtual void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            // Copies into this object's existing sub-condition instances instead of swapping
            // references, so outside holders of those instances see the new values. A null
            // argument throws here.
            this.RecalcCond.Copy(oContAnaProcessDefaultCond.RecalcCond);
            this.DisplayCondFrmElementCond.Copy(oContAnaProcessDefaultCond.DisplayCondFrmElementCond);
            this.ErrorBandCond.Copy(oContAnaProcessDefaultCond.ErrorBandCond);
        }

        /// <summary>╝ģ─Ż¬žōŅ”╣Ęè│“║╝ģŅ├┐╗ó▒øļ</summary>
        public virtual void CheckData()
        {
            // Validation follows the same recalc, display, error-band order as Copy.
            this.RecalcCond.CheckData();
            this.DisplayCondFrmElementCond.CheckData();
            this.ErrorBandCond.CheckData();
        }
        
        /// <summary>╣╣ęņŅ¾│╔╗« ģ Æģ</summary>
        /// <returns></returns>
        public ContAnaProcessDefaultCond Clone()
        {
            Type oTypeInforObj = this.GetType();
            // Finds only a public parameterless constructor of the runtime type. If a subclass
            // lacks one, oCtrl is null and the Invoke on the next line throws.
            ConstructorInfo oCtrl = oTypeInforObj.GetConstructor(System.Type.EmptyTypes);
            ContAnaProcessDefaultCond oContAnaProcessDefaultCond = (ContAnaProcessDefaultCond)oCtrl.Invoke(null);
            // Copy is virtual, so a subclass override also carries its own extra state into the
            // clone.
            oContAnaProcessDefaultCond.Copy(this);
            return oContAnaProcessDefaultCond;
        }
        /// <summary>parameterMainīÜ╗º└ģ newÉ┬í╦</summary>
        /// <param name="oList">listū╝īĒ(newÉ┬å╩╔ĮąĄ2)</param>
        public virtual void ParameterDisplayTreeNode(CondTreeNodeList oList)
        {
            // No node is added when ParameterList is null, which is always the case for the base
            // implementation.
            if (ParameterList != null)
            {
                CondAsyncTreeNode node;

                node = new CondAsyncTreeNode();
                // The lambda puts off building the control until the node asks for its panel.
                // Because it reads ParameterList then, the control shows the list current at that
                // moment, not at the time the node was added.
                node.MakePanel = new CreateCondPanel(() =>{
                    CtlParameterDisplayArray ctlPara = new CtlParameterDisplayArray();
                    ctlPara.InitData(ParameterList);
                    return ctlPara;
                });

                // Every node from this class gets the same group key, whether it is a parameter
                // node or a dimension-line node.
                node.ResKey = this.ReskeyCondGroupName;
                oList.Add(node);
            }
        }

        /// <summary>DimensionLineĪ│DisplayArrayÆČ╗║╝╗?Īż╗│ø▒öĪ╝│ø▒ś""</summary>
        /// <param name="oList">listū╝īĒ(newÉ┬å╩╔ĮąĄ2)</param>
        public virtual void DimensionLineCondTreeNode(CondTreeNodeList oList)
        {
            // Uses the same ParameterList guard and data source as the parameter node, but it
            // builds the dimension-line control.
            if (ParameterList != null)
            {
                CondAsyncTreeNode node;

                node = new CondAsyncTreeNode();
                node.MakePanel = new CreateCondPanel(() => {
                         CtlDimensionLineDisplayArray ctlPara = new CtlDimensionLineDisplayArray();
                         ctlPara.InitData(ParameterList);
                         return ctlPara;
                     });

                node.ResKey = this.ReskeyCondGroupName;
                oList.Add(node);
            }
        }

        /// <summary>╝ģ▓øļ╗¶ø ╝½«Ę┴╗«źÕłÕ║«╝ę╗Ę╗│╚ź¾</summary>
        public virtual void SaveDefaultParameterDisplay()
        {
            // Saving the parameter display and saving the dimension-line display both reduce to
            // one full SaveDefault unless a subclass overrides them.
            this.SaveDefault();
        }

        /// <summary>
        /// DimensionLinePara╗■╗Īø ╝½«Ę┴╗«źÕłÕ║«╝ę╗Ę╗│╚ź¾
        /// </summary>
        public virtual void SaveDefaultDimensionLineDisplay()
        {
            this.SaveDefault();
        }

        /// <summary> max_Version╗¶▓øļïå╗¶▓øļź­«─ø ╝½«Ę┴╗«ź¾</summary>
        /// <param name ="oVersionInfo"> max_VersionŅŲ╗Ģ╝║²╚║╗║╣ĪøU╣╗¼´í╦</param>
        internal virtual void UpdateVersion(IniFileVersionCond oVersionInfo)
        {

            // QDAS╗■╗Īø ╝½«Ę┴╗«▓øļźÕ│ØĪ╝╗øå╗■╗®Ū²īŅį┌▓ūė╦¦│║╦Ļæ═ģ╬╗╗ÕÆŅź╩ź”ģ═Į┌Ā]ŅįżŅ╗»
            if (this.ParameterList != null)
            {
                // Walks every entry of the parameter dictionary. Only the values are used.
                foreach (var item in this.ParameterList)
                {
                    // Each parameter's QDAS item is checked against the Measurement_Refiral
                    // measurement type.
                    QDasOutputSettingUtility.CheckQDasParamItem(KfieldDefinition.MeasurementType.Measurement_Refiral, item.Value.QDasParamItem);
                }
            }
        }
    #endregion
    }
    #endregion
}
