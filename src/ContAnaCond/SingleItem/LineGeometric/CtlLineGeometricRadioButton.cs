/*
 * A radio-button group for the line's geometric shape, built from the line type enum with a
 * caption and resource key. It adds a typed SelectValue that reads and writes the base's selected
 * value as that enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 直線の幾何形状コントロールクラスです
    /// </summary>
    public partial class CtlLineGeometricRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlLineGeometricRadioButton() : base(
            "幾何形状",
            "Res_GeometricKey",
            typeof(LineGeometricCond.E_LineType))
        {
            // This runs after the base constructor, and the designer code only sets the name.
            this.InitializeComponent();
        }

        /// <summary>
        /// 選択した値
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LineGeometricCond.E_LineType SelectValue
        {
            // The cast unboxes SelectedValueBase, so it must hold a line type enum value.
            get { return (LineGeometricCond.E_LineType)this.SelectedValueBase; }
            // The enum is boxed into the base's selected value.
            set { this.SelectedValueBase = value; }
        }
    }
}
