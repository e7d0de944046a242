/*
 * A radio button group for choosing the grid standard. The base class is given a caption, the
 * resource key Res_GridStandardTypeKey and the GridStandardCond.E_GridType enum type. SelectValue
 * exposes the base class's untyped selection as that enum.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// グリッド基準コントロールクラスです
    /// </summary>
    public partial class CtlGridStandardTypeRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlGridStandardTypeRadioButton() : base(
            "グリッド基準",
            "Res_GridStandardTypeKey",
            typeof(GridStandardCond.E_GridType))
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// 選択した値
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridStandardCond.E_GridType SelectValue
        {
            set
            {
                // Because the attributes hide this property from the designer, the value is set
                // only in code at run time.
                this.SelectedValueBase = value;
            }

            get
            {
                // The cast assumes the base holds an E_GridType value.
                return (GridStandardCond.E_GridType)this.SelectedValueBase;
            }
        }
    }
}
