/*
 * Group-boxed panel with one checkbox for showing maximum and minimum values. The designer builds
 * the layout, and InitData binds the checkbox to a condition object.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin
{
    using System.Windows.Forms;

    /// <summary>
    /// 最大/最小値表示条件コントロールクラスです
    /// </summary>
    public partial class CtlMaxMinCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlMaxMinCond()
        {
            // Creates chkMaxMinFlag, which InitData uses, so this must run first.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">最大/最小値表示条件</param>
        public void InitData(MaxMinCond obj)
        {
            // obj must not be null, because its member is read directly.
            this.chkMaxMinFlag.InitData(obj.CheckMaxMinFlag);
        }
    }
}
