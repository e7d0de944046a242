/*
 * Group-boxed panel with two labelled numeric inputs, pitch and radius. The designer lays them
 * out, and InitData binds each one to the matching check value of a nominal condition object.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal
{
    using System.Windows.Forms;

    /// <summary>
    /// 公称寸法条件コントロールクラスです
    /// </summary>
    public partial class CtlNominalCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlNominalCond()
        {
            // Creates ctlPitch and ctlRadius, which InitData depends on.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">公称寸法条件</param>
        public void InitData(NominalCond obj)
        {
            // Each input is bound to its own check value; obj must not be null.
            this.ctlPitch.InitData(obj.CheckPitch);
            this.ctlRadius.InitData(obj.CheckRadius);
        }
    }
}
