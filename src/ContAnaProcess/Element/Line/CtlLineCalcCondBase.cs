using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 線の計算条件パネルの基底クラス
    /// </summary>
    public abstract class CtlLineCalcCondBase : CondPanelBase
    {
        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        /// <param name="obj">線の計算条件</param>
        public abstract void InitData(LineCalcCond obj);
    }
}
