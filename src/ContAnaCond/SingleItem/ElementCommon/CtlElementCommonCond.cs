/*
 * A user control with a group box holding two labeled color inputs, a preview color and a
 * collation NG color, filled from an ElementCommonCond.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ElementCommon
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using System.Windows.Forms;

    /// <summary>
    /// 要素共通条件コントロールクラスです
    /// </summary>
    public partial class CtlElementCommonCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlElementCommonCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj">要素共通条件</param>
        public void InitData(ElementCommonCond obj)
        {
            // Each color input receives its own member of obj, and obj must not be null.
            this.txtCollationNgColor.InitData(obj.CheckCollationNGColor);
            this.txtPreviewColor.InitData(obj.CheckPreviewColor);
        }
    }
}
