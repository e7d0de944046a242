namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{

    /// <summary>
    /// 中心または半径を固定した円の条件画面（異常点除去・最大/最小・計算範囲自動拡大）
    /// </summary>
    public partial class CtlConstCircleCalcCond : CtlCircleCalcCondBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlConstCircleCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public override void InitData(CircleCalcCond obj)
        {
            this.ctlAbnormalRemoveCond.InitData(obj.AbnormalRemoveCond);
            this.ctlMaxMinCond.InitData(obj.MaxMinCond);
            this.ctlAutoExpansionCond.InitData(obj.AutoExpansionCond);
        }
    }
}
