/*
 * Hosts one CtlCalcSurfDataCond child, resizes itself to that child after each InitData call, and
 * forwards the child's CondChangeEvent through OnUpdateCondition.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    /// <summary>
    /// Surf/計算コンポーネント ディメンション、アングルカーソル用表示周辺処理
    /// </summary>
    public partial class CtlCalcSurfConditionview : CtlConditionview
    {
        /// <summary>
        /// CtlCalcSurfConditionview データの初期化
        /// </summary>
        public CtlCalcSurfConditionview()
        {
            InitializeComponent();
        }
    }
}
