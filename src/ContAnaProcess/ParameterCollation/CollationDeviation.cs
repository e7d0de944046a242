/*
 * Holds a collation parameter that carries only a measured Actual value. Every other formatted
 * string (nominal, deviation, upper, lower, over-quantity) is empty, and Deviation, Upper and
 * Lower are 0. Actual is stored in a deviation checker that starts at 0. It is formatted with
 * value type ContAnaError through the base class helpers in three forms: system units, system
 * units with the unit string appended, and standard notation. Copy first copies the base state and
 * then Actual, so its argument has to be a CollationDeviation or a subclass of it.
 */
using System;


using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Document.Statistics;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// スタンダードタイプ照合パラメータ値
    /// </summary>
    [Serializable()]
    public abstract class CollationDeviation : ParameterCollationValue
    {
        #region 定数・変数

        /// <summary>
        /// Checker that stores the value behind Actual. The attribute makes binary serialization
        /// skip the field, while XML serialization carries the value through the "Actual" element
        /// of the property.
        /// </summary>
        [NonSerializedAttribute()]
        private readonly ContAnaCheckValue.CheckDoubleContAna moCheckActual = new CheckDoubleDeviationFull(0);

        #endregion

        #region アクセス

        /// <summary>
        /// 実測値
        /// </summary>
        [XmlElement(ElementName = "Actual")]
        public double Actual
        {
            // Actual reads and writes the checker's Data directly, so there is no separate backing
            // field to keep in step.
            get { return moCheckActual.Data; }
            set { moCheckActual.Data = value; }
        }

        public override string ActualToSystemStringUnit
        {
            // Formats Actual as the system-unit string with the ContAnaError unit string appended
            // directly after it, with no separator.
            get { return ToSystemStringUnit(UnitManager.E_ValueType.ContAnaError, Actual); }
        }

        public override string NominalToSystemStringUnit
        {
            // Empty because this type has no nominal. The base MakeLabel reads these strings, so
            // tolerance parts of a label come out empty.
            get { return string.Empty; }
        }

        public override string DeviationToSystemStringUnit
        {
            get { return string.Empty; }
        }

        public override string UpperToSystemStringUnit
        {
            get { return string.Empty; }
        }

        public override string LowerToSystemStringUnit
        {
            get { return string.Empty; }
        }

        public override string OverQuantityUnit
        {
            get { return string.Empty; }
        }

        public override string ActualToSystemString
        {
            // Same number as ActualToSystemStringUnit but without the unit text.
            get { return ToSystemString(UnitManager.E_ValueType.ContAnaError, Actual); }
        }

        public override string NominalToSystemString
        {
            get { return string.Empty; }
        }

        public override string DeviationToSystemString
        {
            get { return string.Empty; }
        }

        public override string UpperToSystemString
        {
            get { return string.Empty; }
        }

        public override string LowerToSystemString
        {
            get { return string.Empty; }
        }

        public override string OverQuantitySystem
        {
            get { return string.Empty; }
        }

        public override string ActualToStandardString
        {
            // Standard-notation form of Actual, produced by ContAnaUnitTool through the base
            // helper.
            get { return ToStandardString(UnitManager.E_ValueType.ContAnaError, Actual); }
        }

        public override string NominalToStandardString
        {
            get { return string.Empty; }
        }

        public override string DeviationToStandardString
        {
            get { return string.Empty; }
        }

        public override string UpperToStandardString
        {
            get { return string.Empty; }
        }

        public override string LowerToStandardString
        {
            get { return string.Empty; }
        }

        public override string OverQuantityStandard
        {
            get { return string.Empty; }
        }

        public override double Deviation
        {
            // Fixed at 0. Because DeviationToSystemStringUnit is empty, a Deviation-type dimension
            // line label built by the base class reduces to "d=" wrapped in the DimensionLineCond
            // additions.
            get { return 0; }
        }

        public override double Upper
        {
            get { return 0; }
        }

        public override double Lower
        {
            get { return 0; }
        }
        #endregion

        #region コンストラクタ
        protected CollationDeviation(string sReskey)
            : base(sReskey)
        {
        }

        protected CollationDeviation(string sReskey, BaseContAnaProcess oBaseContAnaProcess)
            : base(sReskey, oBaseContAnaProcess)
        {
        }
        #endregion

        #region 関数

        /// <summary>
        /// 解析
        /// </summary>
        public override void CheckData()
        {
            // Adds no checks of its own, and the base CheckData is empty.
            base.CheckData();
        }

        public override void Copy(ParameterCollationValue obj)
        {
            base.Copy(obj);
            // The cast throws InvalidCastException if obj is another ParameterCollationValue
            // subclass. A null obj already fails inside base.Copy, which reads
            // obj.BaseContAnaProcess.
            CollationDeviation CollationDeviationObb = (CollationDeviation)obj;
            Actual = CollationDeviationObb.Actual;
        }
        #endregion
    }
}
