/*
 * A user control holding a single docked decimal input for the corresponding-point effective
 * width, filled from an EffectiveRangeCond. No change handler is wired, so this control raises no
 * edit event of its own.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;

    /// <summary>
    /// 有効範囲コントロールクラスです
    /// </summary>
    public partial class CtlEffectiveRangeCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlEffectiveRangeCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">有効範囲条件</param>
        public void InitData(EffectiveRangeCond obj)
        {
            // Only CheckEffectiveRange is read, and obj must not be null.
            this.ctlInputDoubleEffectRangePoint.InitData(obj.CheckEffectiveRange);
        }
    }
}
