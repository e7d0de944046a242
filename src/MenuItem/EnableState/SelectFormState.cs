/*
 * Decides whether the import-item selection command is enabled: either of two flags disables it,
 * and otherwise the base state's rule decides.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    public class SelectFormState : BasicState
    {
        #region 変数
        /// <summary>
        /// Both flags start false, so a new instance defers entirely to the base rule until a
        /// caller sets them.
        /// </summary>
        private bool mtFormScopeLastMode;
        private bool mtProcessFormFixed;
        #endregion

        #region プロパティ
        #region 測定範囲が最終結果のときに選択されたか
        /// <summary> 
        /// 測定範囲が最終結果のときに選択されたか取得設定
        /// </summary>
        /// <remarks>
        /// 測定範囲が最終結果のとき
        /// </remarks>
        public bool FormScopeLastMode
        {
            get { return mtFormScopeLastMode; }
            set { mtFormScopeLastMode = value; }
        }
        #endregion

        #region 帳票が編集禁止か
        /// <summary> 
        /// 帳票が編集禁止か取得設定
        /// </summary>
        /// <remarks>
        /// 帳票が編集禁止か
        /// </remarks>
        public bool ProcessFormFixed
        {
            get { return mtProcessFormFixed; }
            set { mtProcessFormFixed = value; }
        }
        #endregion
        #endregion

        // コンストラクタ
        public SelectFormState()
        {
        }

        #region 取込アイテム選択処理が選択可能なときはtrueを返す
        /// <summary>
        /// 取込アイテム選択処理が選択可能なときはtrueを返す
        /// </summary>
        /// <returns>選択可能かどうか</returns>
        public override bool IsStateEnable()
        {
            // Either flag being true returns false without consulting the base rule, so the
            // command is enabled only when both flags are false and the base rule also allows it.
            if (FormScopeLastMode)
                return false;

            if (ProcessFormFixed)
                return false;

            return base.IsStateEnable();
        }
        #endregion
    }
}
