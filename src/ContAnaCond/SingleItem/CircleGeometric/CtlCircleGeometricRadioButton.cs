/*
 * Radio button group that offers the circle type enum values. It hands its caption and resource
 * key to the shared base constructor and adds no behaviour of its own.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.ComponentModel;

    /// <summary>
    /// 円の幾何形状コントロールクラスです
    /// </summary>
    public partial class CtlCircleGeometricRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlCircleGeometricRadioButton() : base(
            "幾何形状",
            "Res_GeometricKey",
            typeof(CircleGeometricCond.E_CircleType))
        {
            this.InitializeComponent();
        }
    }
}
