/*
 * Shows two checkboxes inside a titled group box and fills both from one measure-data condition
 * object passed to InitData.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContMeasureData
{
    /// <summary>
    /// ContAna条件画面「測定データコントロール」
    /// </summary>
    public partial class CtlContMeasureData : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlContMeasureData() {
            InitializeComponent();
        }

        /// <summary>
        /// 輪郭解析画面へ表示する前に呼び出される
        /// </summary>
        public void InitData(ContMeasureDataCond oCond)
        {
            // oCond must not be null; this top checkbox (y 18) takes CheckContAnaFrame.
            chkContAnaFrame.InitData(oCond.CheckContAnaFrame);
            // The lower checkbox (y 40) takes its separate CheckMeasureInfoFrame value from the
            // same condition.
            chkMeasureInfoFrame.InitData(oCond.CheckMeasureInfoFrame);
        }
    }
}
