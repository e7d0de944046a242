namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    /// <summary>
    /// ネジ径 演算用 座標指定ビュークラス。
    /// </summary>
    public partial class CtlScrewDiameterConditionView : Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlScrewDiameterConditionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">ネジ径条件格納</param>
        public void InitData(ScrewDiameterCond obj)
        {
            this.ctlScrewDiameterCond.InitData(obj);
            // The target-form selector binds to the FormDataNumberCond nested in the same
            // condition object.
            this.ctlFormDataNumber.InitData(obj.FormDataNumberCond);
        }

        /// <summary>
        /// 条件画面に変更があったとき、親クラスのビューを更新させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnUpdateCondition(object sender, System.EventArgs e)
        {
            // Passes a child control's change on to the base view so the parent refreshes.
            OnUpdateCondition();
        }

    }
}
