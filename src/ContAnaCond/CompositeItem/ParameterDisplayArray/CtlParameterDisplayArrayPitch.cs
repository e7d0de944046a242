using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterDisplayArray
{
    /// <summary>
    /// ピッチ計算のパラメータ表示設定コンポーネントクラス
    /// </summary>
    /// <remarks>
    /// ピッチ1と先頭のピッチ要素だけを編集する。保存時に呼び出し側が残りへ展開する。
    /// </remarks>
    public class CtlParameterDisplayArrayPitch : CondPanelBase
    {
        /// <summary>行の並び</summary>
        private readonly FlowLayoutPanel moRows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlParameterDisplayArrayPitch()
        {
            this.Controls.Add(this.moRows);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sPitchCalcNameResKey">ピッチ計算名のリソースキー</param>
        /// <param name="oParameterList">ピッチ計算のパラメータリスト</param>
        /// <param name="oPitchElementList">ピッチ要素リスト（先頭を表示する）</param>
        public void InitData(string sPitchCalcNameResKey, Dictionary<E_ParameterType, ParameterValue> oParameterList, IList<CalcElement> oPitchElementList)
        {
            this.moRows.Controls.Clear();
            this.AddRows(sPitchCalcNameResKey, new[] { oParameterList[E_ParameterType.Pitch1] });
            if (oPitchElementList.Count > 0)
            {
                this.AddRows(oPitchElementList[0].ResKeyContAnaProcessName, oPitchElementList[0].ParameterList.Values);
            }
        }

        /// <summary>
        /// 見出しとパラメータの行を追加する
        /// </summary>
        private void AddRows(string sResKey, IEnumerable<ParameterValue> oParameters)
        {
            this.moRows.Controls.Add(new MLangLabel { ResKey = sResKey, AutoSize = true });
            foreach (ParameterValue loParameter in oParameters)
            {
                CtlParameterDisplay loRow = new CtlParameterDisplay();
                loRow.InitData(loParameter);
                this.moRows.Controls.Add(loRow);
            }
        }
    }
}
