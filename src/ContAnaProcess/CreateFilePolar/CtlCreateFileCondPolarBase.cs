using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// 極座標のファイル作成条件パネルの基底クラス
    /// </summary>
    public abstract class CtlCreateFileCondPolarBase : CondPanelBase
    {
        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">ファイル作成条件</param>
        public abstract void InitData(CreateFileCondPolar obj);
    }
}
