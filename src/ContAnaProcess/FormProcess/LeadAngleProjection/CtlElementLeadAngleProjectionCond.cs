using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection
{
    /// <summary>
    /// 進み角投影（ねじ・ナット）の演算条件画面
    /// </summary>
    public class CtlElementLeadAngleProjectionCond : CondPanelBase
    {
        /// <summary>進み角投影条件</summary>
        private readonly CtlLeadAngleProjectionCond moProjection = new CtlLeadAngleProjectionCond { Dock = DockStyle.Fill };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlElementLeadAngleProjectionCond()
        {
            this.Controls.Add(this.moProjection);
            this.Size = this.moProjection.Size;
        }

        /// <summary>
        /// データ初期化（ナットは内径、ねじは外径を入力する）
        /// </summary>
        public void InitData(LeadAngleProjectionCond obj, bool tIsNut)
        {
            this.moProjection.InitData(obj, tIsNut);
        }

        /// <summary>
        /// 入力値を検査する（編集は条件へ直接反映されている）
        /// </summary>
        public override void ApplyData()
        {
            this.moProjection.CheckData();
        }
    }
}
