namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 座標差・極座標差の条件画面
    /// </summary>
    public partial class CtlDifferenceCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDifferenceCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(DifferenceCalcCond obj)
        {
            this.ctlCoordAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
