using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    /// <summary>
    /// ボールねじ・オーバーピンの算出条件画面：絶対値表示
    /// </summary>
    public class CtlBallscrewCalcCond : CtlAbsoluteDisplayCalcCondBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(BallscrewCalcCond obj)
        {
            this.InitAbsoluteDisplay(obj.AbsoluteDisplayCond);
        }
    }
}
