/*
 * Shows the absolute display setting of a LineCalcCond by handing its AbsoluteDisplayCond to the
 * base class helper.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 他の要素から作る線（中線・平行線・垂線・二等分線・接線・仮想線）の算出条件画面：絶対値表示
    /// </summary>
    public class CtlAbsolutenessLineCalcCond : CtlAbsoluteDisplayCalcCondBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(LineCalcCond obj)
        {
            // Accepts the common LineCalcCond, so any line condition that has an
            // AbsoluteDisplayCond can be shown.
            this.InitAbsoluteDisplay(obj.AbsoluteDisplayCond);
        }
    }
}
