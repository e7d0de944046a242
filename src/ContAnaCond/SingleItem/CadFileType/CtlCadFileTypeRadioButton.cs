/*
 * Radio button group whose choices come from the CAD file type enum. It passes its caption and
 * resource key to the shared base and adds a typed property over the base's untyped selected
 * value.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// CADファイル形式コントロールクラスです
    /// </summary>
    public partial class CtlCadFileTypeRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlCadFileTypeRadioButton() : base(
            "CADファイル形式",
            "Res_CadFileTypeKey",
            typeof(CadFileTypeCond.E_CadFileType))
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 選択した値
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CadFileTypeCond.E_CadFileType SelectValue
        {
            // The property is hidden from the Properties window and from designer serialization,
            // so the selection is set only at run time.
            get { return (CadFileTypeCond.E_CadFileType)this.SelectedValueBase; }
            set { this.SelectedValueBase = value; }
        }
    }
}
