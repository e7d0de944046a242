/*
 * Shows a BallscrewCalcCond's absolute display setting through the single designer control.
 * InitData hands it the condition's AbsoluteDisplayCond, and this class adds no ApplyData of its
 * own.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// ボールねじの条件画面
    /// </summary>
    public partial class CtlBallscrewCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlBallscrewCalcCond()
        {
            // Must run before InitData, because it creates ctlAbsoluteDisplayCond.
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(BallscrewCalcCond obj)
        {
            // The designer places this control at (3,3) inside a 419x53 panel.
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
