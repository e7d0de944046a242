/*
 * Sets the enable rule for the condition panel item. It uses the same four flags as the
 * calculation-result state: last mode of the form scope, calculation input in progress, an
 * inherited pattern-selection candidate and a selected composition-ratio pattern. Any of them
 * being true gives false. Here ProcessCalcInput is tested before CandidateSelect, but each test
 * returns false on its own, so the order does not change the result. The base check is not called,
 * so FormExist has no effect.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 条件パネル状態
    /// </summary>
    public class CondPanelState : BasicState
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

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CondPanelState()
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
            /// フォーム　スコープ　ラスト　モード
            if (true == this.FormScopeLastMode)
            {
                // Last mode of the form scope disables the panel item.
                return false;
            }

            /// 計算入力処理中
            if (true == this.ProcessCalcInput)
            {
                // Calculation input in progress disables the item.
                return false;
            }

            /// パターン選択候補
            if (true == this.CandidateSelect)
            {
                // CandidateSelect comes from BasicState and is read directly, because the base
                // IsStateEnable is not called.
                return false;
            }

            /// フォーム構成比選択パターン
            if (true == this.FormCompositionSelectPattern)
            {
                // A selected form composition-ratio pattern disables the item.
                return false;
            }

            // With all four flags false the result is true, even when FormExist is false. For
            // example, a new instance returns true.
            return true;
        }
        #endregion

    }
}
