/*
 * Shows one checkbox in a group box for displaying complementary and supplementary angles as
 * absolute values; InitData loads its state from the CheckAbsoluteFlag of an AbsoluteDisplayCond.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay
{
    /// <summary>
    /// 絶対値表示設定のクラス
    /// </summary>
    public partial class CtlAbsoluteDisplayCond : System.Windows.Forms.UserControl
    {
        public CtlAbsoluteDisplayCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="obj">絶対値表示設定クラス</param>
        public void InitData(AbsoluteDisplayCond obj)
        {
            this.chkDoParameterAbsoluteDisplay.InitData(obj.CheckAbsoluteFlag);
        }
    }
}
