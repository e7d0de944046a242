/*
 * Base panel for calculation condition panels that hold only one absolute display editor, placed
 * at (3, 3). The panel is sized to that editor plus a 3-pixel margin on the right and bottom.
 * Subclasses load data through InitAbsoluteDisplay.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay
{
    /// <summary>
    /// 算出条件が絶対値表示だけの要素（線・差・角度・楕円など）の算出条件パネルの基底クラス
    /// </summary>
    public abstract class CtlAbsoluteDisplayCalcCondBase : CondPanelBase
    {
        /// <summary>絶対値表示設定</summary>
        private readonly CtlAbsoluteDisplayCond moAbsoluteDisplayCond = new CtlAbsoluteDisplayCond { Location = new Point(3, 3) };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CtlAbsoluteDisplayCalcCondBase()
        {
            this.Controls.Add(this.moAbsoluteDisplayCond);
            this.Size = new Size(this.moAbsoluteDisplayCond.Right + 3, this.moAbsoluteDisplayCond.Bottom + 3);
        }

        /// <summary>
        /// 絶対値表示設定を表示する（編集は設定へ直接反映される）
        /// </summary>
        protected void InitAbsoluteDisplay(AbsoluteDisplayCond obj)
        {
            this.moAbsoluteDisplayCond.InitData(obj);
        }
    }
}
