/*
 * Shows parameter or parameter-collation values as a vertical stack of display rows inside a
 * scrolling panel. Both InitData overloads pass the dictionary's values to one generic routine.
 * That routine clears the panel and builds one row per value, handing each row to the matching row
 * InitData overload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray
{
    /// <summary>
    /// 特性条件（パラメータ）表示設定を1行ずつ並べるコンポーネントクラス
    /// </summary>
    public class CtlParameterDisplayArray : CondPanelBase
    {
        /// <summary>行を並べるパネル</summary>
        private readonly Panel mpnlParameterArray = new Panel();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlParameterDisplayArray()
        {
            this.SuspendLayout();
            this.mpnlParameterArray.AutoScroll = true;
            this.mpnlParameterArray.Dock = DockStyle.Fill;
            this.Controls.Add(this.mpnlParameterArray);
            this.Name = "CtlParameterDisplayArray";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 特性条件の表示
        /// </summary>
        /// <param name="oParameterList">特性条件パラメータリスト</param>
        public void InitData(Dictionary<E_ParameterType, ParameterValue> oParameterList)
        {
            // Only the values are shown; the dictionary keys are not used, and rows follow the
            // dictionary's enumeration order.
            this.AddRows(oParameterList.Values, (oRow, oValue) => oRow.InitData(oValue));
        }

        /// <summary>
        /// 特性条件照合の表示
        /// </summary>
        /// <param name="oParameterList">特性条件照合リスト</param>
        public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> oParameterList)
        {
            this.AddRows(oParameterList.Values, (oRow, oValue) => oRow.InitData(oValue));
        }

        /// <summary>
        /// 辞書の並び順に行を作り直す（作り直す間は表示しない）
        /// </summary>
        private void AddRows<T>(IEnumerable<T> oValues, Action<CtlParameterDisplay, T> oInit)
        {
            // The control is hidden while rows are cleared and added, and is shown again at the
            // end, even when the dictionary is empty.
            this.Visible = false;
            this.mpnlParameterArray.Controls.Clear();
            int nTop = 0;
            foreach (T oValue in oValues)
            {
                CtlParameterDisplay loRow = new CtlParameterDisplay();
                // Rows are placed by their accumulated height; with rows 30 high, the tops are 0,
                // 30, 60 and so on.
                loRow.Top = nTop;
                nTop += loRow.Height;
                oInit(loRow, oValue);
                this.mpnlParameterArray.Controls.Add(loRow);
            }
            this.Visible = true;
        }
    }
}
