/*
 * Shows two checkboxes for reversing element direction along X and Z, bound to a direction-reverse
 * condition. InitData stores the condition, and CheckData later forwards validation to it, so
 * InitData must run first.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse
{
    using System.Windows.Forms;

    /// <summary>
    /// 要素方向反転条件コントロールクラスです
    /// </summary>
    public partial class CtlElementDirectionInverseCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlElementDirectionInverseCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 方向反転条件
        /// </summary>
        private DirectionReverseCond moDirectionReverseCond;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">方向反転条件</param>
        public void InitData(DirectionReverseCond obj)
        {
            // Kept only for CheckData; calling CheckData before InitData dereferences a null
            // field.
            this.moDirectionReverseCond = obj;
            this.chkXAxisFlag.InitData(obj.CheckXAxisFlag);
            this.chkZAxisFlag.InitData(obj.CheckZAxisFlag);
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // This control adds no checks of its own and leaves validation wholly to the condition
            // object.
            this.moDirectionReverseCond.CheckData();
        }
    }
}
