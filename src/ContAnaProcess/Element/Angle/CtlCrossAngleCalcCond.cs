/*
 * Shows the cross angle condition's absolute display setting by handing its AbsoluteDisplayCond to
 * the base class helper.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle
{
    /// <summary>
    /// 交差角の算出条件画面：絶対値表示
    /// </summary>
    public class CtlCrossAngleCalcCond : CtlAbsoluteDisplayCalcCondBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(CrossAngleCalcCond obj)
        {
            // InitAbsoluteDisplay is inherited from CtlAbsoluteDisplayCalcCondBase; the other
            // absolute display panels call it the same way.
            this.InitAbsoluteDisplay(obj.AbsoluteDisplayCond);
        }
    }
}
