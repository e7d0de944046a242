/*
 * Edits the cursor origin settings, a show checkbox and a color input in one group box, which
 * InitData binds to the given DisplayColorCond's CheckDisplay and CheckDisplayColor items.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayColor
{
    /// <summary>
    /// 表示色設定用
    /// </summary>
    public partial class CtlDisplayColorCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDisplayColorCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化用
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(DisplayColorCond obj)
        {
            ctlDisplay.InitData(obj.CheckDisplay);
            ctlCursorOriginPointColor.InitData(obj.CheckDisplayColor);
        }
    }
}
