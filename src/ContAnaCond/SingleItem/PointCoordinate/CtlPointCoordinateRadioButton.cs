/*
 * Radio-button group for choosing a point coordinate type. It is built from E_CoordinateType with
 * the key Res_CoordinateKey, and SelectValue gives typed access to the base's selected value.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 点座標コントロールクラスです
    /// </summary>
    public partial class CtlPointCoordinateRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlPointCoordinateRadioButton() : base(
            "座標",
            "Res_CoordinateKey",
            typeof(PointCoordinateCond.E_CoordinateType))
        {
            // This only sets Name, leaving the base constructor's setup intact.
            this.InitializeComponent();
        }

        /// <summary>
        /// 選択した値
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointCoordinateCond.E_CoordinateType SelectValue
        {
            // Casts the base's untyped selected value to E_CoordinateType. The attributes keep
            // this property out of the property grid and out of designer-generated code.
            get { return (PointCoordinateCond.E_CoordinateType)this.SelectedValueBase; }
            // The enum is boxed into the untyped base property.
            set { this.SelectedValueBase = value; }
        }
    }
}
