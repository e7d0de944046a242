/*
 * Builds a scrolling list with one CtlOutputCond row per dictionary entry, in the dictionary's
 * enumeration order, below a six-column header. Each call to InitData throws away the previous
 * rows. An empty dictionary leaves an empty panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterOutputArray
{
    /// <summary>
    /// 出力条件配列コントロールを表示するクラス
    /// </summary>
    public partial class CtlOutputCondArray : UserControl
    {
        /// <summary>コンストラクタ</summary>
        public CtlOutputCondArray()
        {
            InitializeComponent();
        }

        /// <summary>初期化処理</summary>
        /// <param name="obj">出力条件の配列を表すディクショナリ</param>
        public void InitData(Dictionary<E_ParameterType, ParameterValue> obj)
        {
            // Hidden while the rows are rebuilt and shown again at the end.
            this.Visible = false;   //非表示

            this.pnlOutputCondArray.Controls.Clear();
            int i = 0;
            foreach(var outputValue in obj)
            {
                CtlOutputCond ctlOutputCond = new CtlOutputCond();
                // Stacks the rows from the top. With rows of height h they sit at 0, h and 2h.
                ctlOutputCond.Top = i;
                i += ctlOutputCond.Height;

                ctlOutputCond.InitData(outputValue.Value);
                this.pnlOutputCondArray.Controls.Add(ctlOutputCond);
            }

            this.Visible = true;    //表示
        }
    }
}
