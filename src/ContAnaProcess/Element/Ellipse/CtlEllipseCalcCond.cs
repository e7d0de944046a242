/*
 * Shows the ellipse condition's absolute display setting by handing its AbsoluteDisplayCond to the
 * base class helper.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse
{
    /// <summary>
    /// 楕円の算出条件画面：絶対値表示
    /// </summary>
    public class CtlEllipseCalcCond : CtlAbsoluteDisplayCalcCondBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(EllipseCalcCond obj)
        {
            // InitAbsoluteDisplay is inherited from CtlAbsoluteDisplayCalcCondBase; only the
            // source condition type differs from the other panels.
            this.InitAbsoluteDisplay(obj.AbsoluteDisplayCond);
        }
    }
}
