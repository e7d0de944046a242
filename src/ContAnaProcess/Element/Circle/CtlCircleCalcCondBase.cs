using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    /// <summary>
    /// 円の計算条件パネルの基底クラス
    /// </summary>
    public abstract class CtlCircleCalcCondBase : CondPanelBase
    {
        /// <summary>
        /// 表示データ初期化
        /// </summary>
        /// <param name="obj">円計算設定情報クラス</param>
        public abstract void InitData(CircleCalcCond obj);
    }
}
