using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray
{
    /// <summary>
    /// パラメータ表示設定コンポーネントクラス（パラメータ 1 件に表示有無 1 行）
    /// </summary>
    public class CtlParameterDisplayArray : CondPanelBase
    {
        /// <summary>行の並び</summary>
        protected readonly FlowLayoutPanel moRows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlParameterDisplayArray()
        {
            this.Controls.Add(this.moRows);
        }

        /// <summary>
        /// 特性条件の表示
        /// </summary>
        /// <param name="oParameterList">特性条件パラメータリスト</param>
        public void InitData(Dictionary<E_ParameterType, ParameterValue> oParameterList)
        {
            this.moRows.Controls.Clear();
            this.AddRows(oParameterList.Values);
        }

        /// <summary>
        /// 特性条件照合の表示
        /// </summary>
        /// <param name="oParameterList">特性条件照合リスト</param>
        public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> oParameterList)
        {
            this.moRows.Controls.Clear();
            foreach (ParameterCollationValue loParameter in oParameterList.Values)
            {
                CtlParameterDisplay loRow = new CtlParameterDisplay();
                loRow.InitData(loParameter);
                this.moRows.Controls.Add(loRow);
            }
        }

        /// <summary>
        /// パラメータの行を追加する
        /// </summary>
        protected void AddRows(IEnumerable<ParameterValue> oParameters)
        {
            foreach (ParameterValue loParameter in oParameters)
            {
                CtlParameterDisplay loRow = new CtlParameterDisplay();
                loRow.InitData(loParameter);
                this.moRows.Controls.Add(loRow);
            }
        }
    }
}
