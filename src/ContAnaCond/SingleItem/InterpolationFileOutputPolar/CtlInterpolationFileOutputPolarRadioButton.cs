/*
 * Shows the E_PolarType values as a radio button list by passing that enum type to the base list
 * constructor. SelectValue exposes the current choice as that enum, and the base class's selection
 * change is what the condition control listens to.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 補間方法（出力用）極座標コントロール（ラジオボタン）
    /// </summary>
    public partial class CtlInterpolationFileOutputPolarRadioButton : MLangRadioButtonListBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationFileOutputPolarRadioButton()
            : base(typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.InterpolationFileOutputPolarCond.E_PolarType))
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 選択している項目の値
        /// </summary>
        /// <value>選択されている項目の値</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InterpolationFileOutputPolarCond.E_PolarType SelectValue
        {
            // Unboxes the base class's untyped selection to E_PolarType. The attributes keep this
            // run-time value out of the property grid and out of designer-generated code.
            get { return (Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.InterpolationFileOutputPolarCond.E_PolarType)this.SelectedValueBase; }
            set { this.SelectedValueBase = value; }
        }
    }
}
