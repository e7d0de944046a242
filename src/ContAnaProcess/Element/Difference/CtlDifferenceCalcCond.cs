/*
 * Shows the difference condition's absolute display setting by handing its AbsoluteDisplayCond to
 * the base class helper.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    /// <summary>
    /// 差（直交・極座標）の算出条件画面：絶対値表示
    /// </summary>
    public class CtlDifferenceCalcCond : CtlAbsoluteDisplayCalcCondBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(DifferenceCalcCond obj)
        {
            // Same call that the angle, ellipse and line panels make, with DifferenceCalcCond as
            // the source.
            this.InitAbsoluteDisplay(obj.AbsoluteDisplayCond);
        }
    }
}
