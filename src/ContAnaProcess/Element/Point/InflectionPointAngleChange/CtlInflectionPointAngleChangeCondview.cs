/*
 * Edits the inflection-point angle-change condition with two labelled numeric inputs, one for the
 * pitch-based size and one for the angle-change-based size. InitData binds each input to the
 * matching check value of the condition. The designer code connects both inputs' TextChange to
 * OnUpdateCondition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
    /// <summary>
    /// 変極点角度変化条件画面を表します。
    /// </summary>
    public partial class CtlInflectionPointAngleChangeCondview : CtlConditionview
    {
        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInflectionPointAngleChangeCondview()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// objの値をコントロールにセットする
        /// </summary>
        /// <param name="obj">変極点角度変化条件</param>
        public void InitData(InflectionPointAngleChangeCond obj)
        {
            this.ctlPitchValue.InitData(obj.CheckPitchValue);           // ピッチによる大きさ

            this.ctlAngleChangeValue.InitData(obj.CheckAngleChangeValue);   // 角度変化による大きさ
        }
        #endregion

        #region private
        /// <summary>
        /// [関数名]OnUpdateCondition
        /// [概要]条件を変更した時
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント登録しているのメソッドに渡すデータ</param>
        private void OnUpdateCondition(object sender, System.EventArgs e)
        {
            // A text change in either input reaches the base class the same way, with no sender
            // details.
            this.OnUpdateCondition();
        }
        #endregion
    }
}
