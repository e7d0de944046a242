/*
 * Extends the base enable rule with two more flags that block it: calculation input in progress
 * and an empty calculation result list. The two flags of this class are checked first. After that
 * the base check still applies, so FormExist must be true and CandidateSelect must be false for
 * the result to be true.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 計算点再登録状態
    /// </summary>
    public class CalcPointReentryState : BasicState
    {
        #region メンバ変数

        #region 属性値
        //属性値

        /// <summary>
        /// 計算入力処理中
        /// </summary>
        private bool mtProcessCalcInput;

        /// <summary>
        /// 算出結果リスト　なし
        /// </summary>
        private bool mtCalcResultListNothing;
        #endregion

        #endregion

        #region プロパティ

        #region プロパティ
        /// <summary>
        /// 計算入力処理中
        /// </summary>
        public bool ProcessCalcInput
        {
            get
            {
                return this.mtProcessCalcInput;
            }
            set
            {
                this.mtProcessCalcInput = value;
            }
        }

        /// <summary>
        /// 算出結果リスト　なし
        /// </summary>
        public bool CalcResultListNothing
        {
            get
            {
                return this.mtCalcResultListNothing;
            }
            set
            {
                this.mtCalcResultListNothing = value;
            }
        }
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcPointReentryState()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 状態が有効かどうか？
        /// </summary>
        /// <returns>真偽値</returns>
        public override bool IsStateEnable()
        {
            /// 計算入力処理中
            if (true == this.ProcessCalcInput)
            {
                // While calculation input is in progress the item is disabled, even if a form
                // exists.
                return false;
            }

            /// 算出結果リスト　なし
            if (true == this.CalcResultListNothing)
            {
                // With no calculation results there is nothing to register again, so the item is
                // disabled.
                return false;
            }

            // Example: with both flags of this class false, FormExist true and CandidateSelect
            // false, the result is true. If FormExist is false, the result is false.
            return base.IsStateEnable();
        }
        #endregion

    }
}
