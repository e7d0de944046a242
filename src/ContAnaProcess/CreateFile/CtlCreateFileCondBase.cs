using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル作成条件パネルの基底クラス
    /// </summary>
    public abstract class CtlCreateFileCondBase : CondPanelBase
    {
        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">ファイル作成条件</param>
        public abstract void InitData(CreateFileCond obj);
    }
}
