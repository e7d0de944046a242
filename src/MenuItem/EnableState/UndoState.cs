/*
 * Decides undo menu enablement with inverted logic: FormScopeLastMode does not block the item but
 * decides whether the base rule applies at all.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// 往復メニュー要素有効条件
    /// </summary>
    public class UndoState : BasicState
    {
        /// <summary>ｽｺｰﾌﾟ表示のﾌﾗｸﾞ(最終表示状態)</summary>
        private bool mtFormScopeLastMode;


        /// <summary>
        /// ｽｺｰﾌﾟ表示のﾌﾗｸﾞ(最終表示状態)
        /// </summary>
        public bool FormScopeLastMode 
        {
            get { return mtFormScopeLastMode; }
            set { mtFormScopeLastMode = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UndoState()
        {
        }


        /// <summary>
        /// この設定で、操作が有効化どうかを取得する
        /// </summary>
        /// <returns></returns>
        public override bool IsStateEnable()
        {
            // With the flag false, its initial value, the item is always enabled; only when it is
            // true does BasicState decide.
            if (FormScopeLastMode == false) { return true; }

            return base.IsStateEnable();
        }
    }
}
