namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 交差角の条件画面
    /// </summary>
    public partial class CtlCrossAngleCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCrossAngleCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(CrossAngleCalcCond obj)
        {
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
