using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    /// <summary>
    /// ネジ径 用ユーザーコントロールクラス
    /// </summary>
    public partial class CtlScrewDiameterPanel : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlScrewDiameterPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">ネジ径条件格納</param>
        public void InitData(ScrewDiameterCond obj)
        {
            // Only the shared condition control is bound here. Unlike the condition view, this
            // panel has no target-form selector.
            this.ctlScrewDiameterCond.InitData(obj);
        }

        /// <summary>
        /// データ適用
        /// </summary>
        public override void ApplyData()
        {
        }

    }
}
