/*
 * Shows one checkbox inside a titled group box and fills it from a collation-data condition object
 * passed to InitData.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContCollationData
{
    /// <summary>
    /// ContAna条件画面「照合データコントロール」
    /// </summary>
    public partial class CtlContCollationData : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlContCollationData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 輪郭解析画面へ表示する前に呼び出される
        /// </summary>
        public void InitData(ContCollationDataCond oCond)
        {
            // oCond must not be null; the checkbox takes its state from the condition's
            // CheckContAnaFrame.
            chkContAnaFrame.InitData(oCond.CheckContAnaFrame);
        }

    }
}
