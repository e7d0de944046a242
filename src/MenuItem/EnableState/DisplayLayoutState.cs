/*
 * Decides whether display-layout menu items are enabled. Callers set the three flags before
 * calling IsStateEnable, which combines them with the inherited FormExist and the base rule; all
 * three fields start false, so a new instance is blocked only by FormExist or by the base check.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// ﾃﾞｨｽﾌﾟﾚｲ関連ﾒﾆｭｰの有効状態ｸﾗｽ
    /// </summary>
    public class DisplayLayoutState : BasicState
    {
        /// <summary>算出中の処理経過ﾌﾗｸﾞ</summary>
        private bool mtProcessCalcInput;

        /// <summary>ｽｺｰﾌﾟ表示のﾌﾗｸﾞ(最終表示状態)</summary>
        private bool mtFormScopeLastMode;

        /// <summary>有効でない時間のﾌﾗｸﾞ</summary>
        private bool mtFormCompositionSelectPattern;


        /// <summary>
        /// 算出中の処理経過ﾌﾩﾗｸﾞ
        /// </summary>
        public bool ProcessCalcInput
        {
            get { return mtProcessCalcInput; }
            set { mtProcessCalcInput = value; }
        }

        /// <summary>
        /// ｽｺｰﾌﾟ表示のﾌﾗｸﾞ(最終表示状態)
        /// </summary>
        public bool FormScopeLastMode
        {
            get { return mtFormScopeLastMode; }
            set { mtFormScopeLastMode = value; }
        }

        /// <summary>
        /// 有効でない時間のﾌﾗｸﾞ
        /// </summary> 
        public bool FormCompositionSelectPattern
        {
            get { return mtFormCompositionSelectPattern; }
            set { mtFormCompositionSelectPattern = value; }
        }


        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DisplayLayoutState()
        {
        }

        /// <summary>
        /// ﾒﾆｭｰの有効状態を取得する
        /// </summary>
        /// <returns>ﾒﾆｭｰの有効状態</returns>
        public override bool IsStateEnable()
        {
            // Each check returns false on the first blocking condition, and only with FormExist
            // true and all three flags false is the decision passed on to BasicState.
            if (FormExist == false) { return false; }

            if (FormScopeLastMode == true) { return false; }

            if (ProcessCalcInput == true) { return false; }

            if (FormCompositionSelectPattern == true) { return false; }

            // Reached only when nothing above blocked, so the base rules can still disable the
            // item.
            return base.IsStateEnable();
        }
    }
}
