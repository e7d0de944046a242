/*
 * A radio button group for picking the normal direction. The base class is given a caption, the
 * resource key Res_DirectionNormalKey and the DirectionNormalCond.E_DirectionNormalType enum type.
 * SelectValue reads and writes the base class's untyped selected value as that enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 法線方向コントロールクラスです
    /// </summary>
    public partial class CtlDirectionNormalRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlDirectionNormalRadioButton() : base(
            "法線の向き",
            "Res_DirectionNormalKey",
            typeof(DirectionNormalCond.E_DirectionNormalType))
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// 選択した値
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DirectionNormalCond.E_DirectionNormalType SelectValue
        {
            set
            {
                // The attributes hide this property from the designer's property grid and from
                // generated designer code, so it is set only at run time.
                this.SelectedValueBase = value;
            }

            get
            {
                // The cast assumes the base holds a value of this enum type.
                return (DirectionNormalCond.E_DirectionNormalType)this.SelectedValueBase;
            }
        }
    }
}
