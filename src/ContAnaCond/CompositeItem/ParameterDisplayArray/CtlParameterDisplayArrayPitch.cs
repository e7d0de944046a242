/*
 * Edits the display settings of a pitch calculation in two stacked parts. The first is a label and
 * an editor for the Pitch1 parameter alone. The second is a label and an editor for the first
 * pitch element's parameters, which fills the remaining space. InitData needs Pitch1 to be present
 * in the given parameter list. The element part is filled only when the element list is not empty;
 * otherwise its label and editor are left as they were.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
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
        /// <summary>ピッチ計算名</summary>
        private readonly MLangLabel moPitchLabel = new MLangLabel { AutoSize = true, Dock = DockStyle.Top };

        /// <summary>ピッチ1の表示設定</summary>
        private readonly CtlParameterDisplayArray moPitch = new CtlParameterDisplayArray { Dock = DockStyle.Top, Height = 60 };

        /// <summary>ピッチ要素名</summary>
        private readonly MLangLabel moElementLabel = new MLangLabel { AutoSize = true, Dock = DockStyle.Top };

        /// <summary>先頭のピッチ要素の表示設定</summary>
        private readonly CtlParameterDisplayArray moElement = new CtlParameterDisplayArray { Dock = DockStyle.Fill };

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlParameterDisplayArrayPitch()
        {
            // Docked controls are laid out from the last added, so the fill panel goes first.
            this.Controls.AddRange(new Control[] { this.moElement, this.moElementLabel, this.moPitch, this.moPitchLabel });
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sPitchCalcNameResKey">ピッチ計算名のリソースキー</param>
        /// <param name="oParameterList">ピッチ計算のパラメータリスト</param>
        /// <param name="oPitchElementList">ピッチ要素リスト（先頭を表示する）</param>
        public void InitData(string sPitchCalcNameResKey, Dictionary<E_ParameterType, ParameterValue> oParameterList, IList<CalcElement> oPitchElementList)
        {
            this.moPitchLabel.ResKey = sPitchCalcNameResKey;
            // A one-entry dictionary is built so the editor shows only Pitch1. If Pitch1 is
            // missing from the caller's list, the indexer throws KeyNotFoundException.
            this.moPitch.InitData(new Dictionary<E_ParameterType, ParameterValue> { { E_ParameterType.Pitch1, oParameterList[E_ParameterType.Pitch1] } });
            if (oPitchElementList.Count > 0)
            {
                // The element label takes its resource key from the element's own process name.
                this.moElementLabel.ResKey = oPitchElementList[0].ResKeyContAnaProcessName;
                this.moElement.InitData(oPitchElementList[0].ParameterList);
            }
        }
    }
}
