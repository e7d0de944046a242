/*
 * Radio-button group for choosing the circle calculation method. The base class is given a
 * caption, a resource key and the E_CircleCalcType enum type, and SelectValue converts the base's
 * untyped SelectedValueBase to and from that enum.
 */
using System.ComponentModel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod
{
    /// <summary>
    /// 円算出方法コントロールコンポーネントクラス
    /// </summary>
    public partial class CtlCircleCalcMethodRadioButton : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 選択値
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CircleCalcMethodCond.E_CircleCalcType SelectValue
        {
            // The cast assumes SelectedValueBase holds an E_CircleCalcType. The attributes keep
            // this property out of the property grid and designer serialization, so only code sets
            // it.
            get { return (CircleCalcMethodCond.E_CircleCalcType)this.SelectedValueBase; }
            set { this.SelectedValueBase = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCircleCalcMethodRadioButton()
            : base("算出方法", "Res_CalculationMethodKey", typeof(CircleCalcMethodCond.E_CircleCalcType))
        {
            this.InitializeComponent();
        }
    }
}
