/*
 * Decides whether the analysis element display menu items are enabled, using three settable flags
 * and the inherited CandidateSelect. Unlike DisplayLayoutState, it does not check FormExist and
 * never consults the base class rule.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 解析表示要素の表示条件判定クラス
    /// </summary>
    public class ElementDisplayChangeState : BasicState
    {
        /// <summary>算出中の処理経過ﾌﾗｸﾞ</summary>
        private bool mtProcessCalcInput;

        /// <summary>スコープ表示のフラグ（最終表示状態）</summary>
        private bool mtFormScopeLastMode;

        /// <summary>有効でない時間のフラグ</summary>
        private bool mtFormCompositionSelectPattern;


        /// <summary>
        /// 算出中の処理経過フラグ
        /// </summary>
        public bool ProcessCalcInput
        {
            get { return mtProcessCalcInput; }
            set { mtProcessCalcInput = value; }
        }

        /// <summary>
        /// スコープ表示のフラグ（最終表示状態）
        /// </summary>
        public bool FormScopeLastMode
        {
            get { return mtFormScopeLastMode; }
            set { mtFormScopeLastMode = value; }
        }

        /// <summary>
        /// 有効でない時間のフラグ
        /// </summary>  
        public bool FormCompositionSelectPattern
        {
            get { return mtFormCompositionSelectPattern; }
            set { mtFormCompositionSelectPattern = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementDisplayChangeState()
        {
        }


        /// <summary>
        /// メニューの有効状態を取得する
        /// </summary>
        /// <returns>メニューの有効状態</returns>
        public override bool IsStateEnable()
        {
            #region 処理経過経路
            // If any one of the four flags is true, the item is disabled; their order does not
            // change the result because each check simply returns false.
            if (FormScopeLastMode == true) { return false; }

            if (ProcessCalcInput == true) { return false; }

            if (FormCompositionSelectPattern == true) { return false; }

            if (CandidateSelect == true) { return false; }
            #endregion


            // Returns true directly instead of calling base.IsStateEnable(), so with all four
            // flags false the item is enabled whatever else BasicState would check.
            return true;
        }
    }
}
