/*
 * Group-boxed panel with two labelled color inputs, one for the candidate display color and one
 * for the selected display color. InitData binds each input to its matching check value on the
 * condition object.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MultyResultColor
{
    using System.Windows.Forms;

    /// <summary>
    /// 複数結果表示色条件コントロールクラスです
    /// </summary>
    public partial class CtlMultyResultColorCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlMultyResultColorCond()
        {
            // Creates both color inputs that InitData later binds, so it must run before InitData.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">複数結果表示色条件</param>
        public void InitData(MultyResultColorCond obj)
        {
            // The candidate color input gets CheckCandidacyColor; obj must not be null.
            this.clrCandidacyColor.InitData(obj.CheckCandidacyColor);
            // The selected color input is bound separately, to CheckSelectedColor.
            this.clrSelectedColor.InitData(obj.CheckSelectedColor);
        }
    }
}
