/*
 * Shows one checkbox inside a titled group box and fills it from an import-data condition object
 * passed to InitData.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContImportData
{
    /// <summary>
    /// ContAna条件画面「インポートデータコントロール」
    /// </summary>
    public partial class CtlContImportData : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlContImportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 輪郭解析画面へ表示する前に呼び出される
        /// </summary>
        public void InitData(ContImportDataCond oCond)
        {
            // oCond must not be null; the checkbox takes its state from the condition's
            // CheckContAnaFrame.
            chkContAnaFrame.InitData(oCond.CheckContAnaFrame);
        }
    }
}
