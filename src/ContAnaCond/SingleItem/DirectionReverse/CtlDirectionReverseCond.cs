/*
 * A condition panel that fills its whole area with one CtlElementDirectionInverseCond and forwards
 * loading and applying to it.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
    using System.Windows.Forms;

    /// <summary>
    /// 方向反転条件コントロールクラスです
    /// </summary>
    public partial class CtlDirectionReverseCond : CondPanelBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlDirectionReverseCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">方向反転条件</param>
        public void InitData(DirectionReverseCond obj)
        {
            // The whole DirectionReverseCond is handed to the child unchanged.
            this.ctlElementDirectionIverseCond.InitData(obj);
        }

        /// <summary>
        /// 画面値反映
        /// </summary>
        public override void ApplyData()
        {
            base.ApplyData();
            // The base ApplyData runs first, and only then does the child's CheckData run.
            this.ctlElementDirectionIverseCond.CheckData();
        }
    }
}
