using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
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
    public class CtlParameterDisplayArrayPitch : CtlParameterDisplayArray
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sPitchCalcNameResKey">ピッチ計算名のリソースキー</param>
        /// <param name="oParameterList">ピッチ計算のパラメータリスト</param>
        /// <param name="oPitchElementList">ピッチ要素リスト（先頭を表示する）</param>
        public void InitData(string sPitchCalcNameResKey, Dictionary<E_ParameterType, ParameterValue> oParameterList, IList<CalcElement> oPitchElementList)
        {
            this.moRows.Controls.Clear();
            this.moRows.Controls.Add(new MLangLabel { ResKey = sPitchCalcNameResKey, AutoSize = true });
            this.AddRows(new[] { oParameterList[E_ParameterType.Pitch1] });
            if (oPitchElementList.Count > 0)
            {
                this.moRows.Controls.Add(new MLangLabel { ResKey = oPitchElementList[0].ResKeyContAnaProcessName, AutoSize = true });
                this.AddRows(oPitchElementList[0].ParameterList.Values);
            }
        }
    }
}
