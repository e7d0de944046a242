/*
 * Wraps the lead angle projection control for a calculation condition tree. InitData passes the
 * condition and the nut flag straight through. ApplyData runs the base apply first, then asks the
 * inner control to check its data.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection;

    /// <summary>
    /// リード角投影の計算条件パネル
    /// </summary>
    public partial class CtlElementLeadAngleProjectionCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlElementLeadAngleProjectionCond()
        {
            // Creates ctlLeadAngleProjectionCond, which InitData and ApplyData both use.
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(LeadAngleProjectionCond obj, bool tIsNut)
        {
            // tIsNut is passed through unchanged; this panel does not use it itself.
            this.ctlLeadAngleProjectionCond.InitData(obj, tIsNut);
        }

        /// <summary>
        /// 画面値反映
        /// </summary>
        public override void ApplyData()
        {
            // The base apply runs before the check, so the check sees the values the base has
            // applied.
            base.ApplyData();
            this.ctlLeadAngleProjectionCond.CheckData();
        }
    }
}
