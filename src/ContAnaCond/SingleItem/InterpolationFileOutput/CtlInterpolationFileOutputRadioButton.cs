/*
 * A radio-button list without a caption for the interpolation method used in file output, built
 * from the condition's enum type. It adds a typed SelectValue property that the interpolation
 * condition control reads on selection change to decide which pitch inputs to show.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 補間方法（出力用）コントロール（ラジオボタン）
    /// </summary>
    public partial class CtlInterpolationFileOutputRadioButton : MLangRadioButtonListBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationFileOutputRadioButton()
            : base(typeof(InterpolationFileOutputCond.E_InterpolationFileOutputType))
        {
            // This runs after the base constructor, and the designer code only sets the name, size
            // and colours.
            this.InitializeComponent();
        }

        /// <summary>
        /// 選択している項目の値
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InterpolationFileOutputCond.E_InterpolationFileOutputType SelectValue
        {
            // Unboxing SelectedValueBase needs it to hold a value of this enum type.
            get { return (InterpolationFileOutputCond.E_InterpolationFileOutputType)this.SelectedValueBase; }
            // The value is passed on as the enum itself, boxed into the base's selected value.
            set { this.SelectedValueBase = value; }
        }
    }
}
