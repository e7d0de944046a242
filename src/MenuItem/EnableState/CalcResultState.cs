/*
 * Sets the enable rule for the calculation-result item: it returns false as soon as any of four
 * flags is true. Three of the flags belong to this class, and CandidateSelect is inherited. This
 * override does not call the base check, so FormExist is never read here. The order of the checks
 * does not change the result, because each one returns false on its own.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 算出結果状態
    /// </summary>
    public class CalcResultState : BasicState
    {
        #region メンバ変数

        #region 属性値
        //属性値

        /// <summary>
        /// フォーム　スコープ　ラスト　モード
        /// true:ラストモード  false:通常モード
        /// </summary>
        private bool mtFormScopeLastMode;

        /// <summary>
        /// 計算入力処理中
        /// </summary>
        private bool mtProcessCalcInput;

        /// <summary>
        /// フォーム構成比選択パターン
        /// </summary>
        private bool mtFormCompositionSelectPattern;
        #endregion

        #endregion

        #region プロパティ

        #region プロパティ
        /// <summary>
        /// フォーム　スコープ　ラスト　モード
        /// true:ラストモード  false:通常モード
        /// </summary>
        public bool FormScopeLastMode
        {
            get
            {
                return this.mtFormScopeLastMode;
            }
            set
            {
                this.mtFormScopeLastMode = value;
            }
        }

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
        /// フォーム構成比選択パターン
        /// </summary>
        public bool FormCompositionSelectPattern
        {
            get
            {
                return this.mtFormCompositionSelectPattern;
            }
            set
            {
                this.mtFormCompositionSelectPattern = value;
            }
        }
        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// 状態が有効かどうか？
        /// </summary>
        /// <returns>真偽値</returns>
        public override bool IsStateEnable()
        {
            /// フォーム　スコープ　ラスト　モード
            if (true == this.FormScopeLastMode)
            {
                // Last mode of the form scope disables the item.
                return false;
            }

            /// パターン選択候補
            if (true == this.CandidateSelect)
            {
                // CandidateSelect is inherited from BasicState and is tested here directly,
                // because the base IsStateEnable is not called.
                return false;
            }

            /// 計算入力処理中
            if (true == this.ProcessCalcInput)
            {
                // Calculation input in progress disables the item.
                return false;
            }

            /// フォーム構成比選択パターン
            if (true == this.FormCompositionSelectPattern)
            {
                // A selected form composition-ratio pattern disables the item.
                return false;
            }

            // When all four flags are false the result is true. This also holds for a new
            // instance, where FormExist is still false.
            return true;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcResultState()
        {
        }
        #endregion
    }
}
