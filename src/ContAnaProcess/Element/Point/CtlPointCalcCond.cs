namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 点の条件画面（座標の方向）
    /// </summary>
    public partial class CtlPointCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPointCalcCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(PointCalcCond obj)
        {
            this.ctlPointDirection.InitData(obj.PointDirectionCalcCond.CheckType);
        }
    }
}
