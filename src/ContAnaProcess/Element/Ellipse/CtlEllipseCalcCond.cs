namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 楕円の条件画面
    /// </summary>
    public partial class CtlEllipseCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlEllipseCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(EllipseCalcCond obj)
        {
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
