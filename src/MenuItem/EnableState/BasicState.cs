/*
 * Sets the base enable rule for menu items. A state is enabled only when a form exists and no
 * pattern-selection candidate is active. Callers set the two flags through the properties and then
 * call IsStateEnable. Subclasses add flags and override the check; some of them call back into
 * this rule and some replace it.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 基本とする状態クラス
    /// </summary>
    public class BasicState : IStateEnable
    { 
        #region メンバ変数

        #region 属性値
        //属性値

        /// <summary>
        /// フォーム存在
        /// </summary>
        private bool mtFormExist;

        /// <summary>
        /// パターン選択候補
        /// </summary>
        private bool mtCandidateSelect;
        #endregion

        #endregion

        #region プロパティ

        #region 属性値
        /// <summary>
        /// フォーム存在
        /// </summary>
        public bool FormExist
        {
            get
            {
                return this.mtFormExist;
            }
            set
            {
                this.mtFormExist = value;
            }
        }

        /// <summary>
        /// パターン選択候補
        /// </summary>
        public bool CandidateSelect
        {
            get
            {
                return this.mtCandidateSelect;
            }
            set
            {
                this.mtCandidateSelect = value;
            }
        }
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasicState()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 状態が有効かどうか？
        /// </summary>
        /// <returns>真偽値</returns>
        public virtual bool IsStateEnable()
        {
            /// フォーム存在
            if (false == this.FormExist)
            {
                // With no form present the item is disabled, whatever the other flag says.
                return false;
            }

            /// パターン選択候補
            if (true == this.CandidateSelect)
            {
                // An active pattern-selection candidate also disables the item.
                return false;
            }

            // Both flags start false, so a new instance returns false until FormExist is set to
            // true.
            return true;
        }
        #endregion

    }
}
