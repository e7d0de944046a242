/*
 * Holds the fixed settings of a menu item, namely resource key, hot key, dialog flag and info log
 * id, set once by the constructor and readable afterwards. Four virtual cancel flags all return
 * true here, and a subclass can override them one by one.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// ContAna 制御用DIALOG設定抽象クラス
    /// </summary>
    public abstract class ContAnaMenuItemBase
    {
        #region private変数
        /// <summary>
        /// リソースキー情報
        /// </summary>
        private readonly string msResKey;
        /// <summary>
        /// ホットキー
        /// </summary>
        private readonly string msHotKey;
        /// <summary>
        /// Dialog Show
        /// </summary>
        private readonly bool mtShowDialog;
        /// <summary>
        /// InfoLogID
        /// </summary>
        private readonly string msInfoLogId;
        #endregion

        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sResKey">リソースキー情報</param>
        /// <param name="sHotKey">ホットキー</param>
        /// <param name="tShowDialog">Dialog表示</param>
        /// <param name="sInfoLogId">情報ログID</param>
        protected ContAnaMenuItemBase(string sResKey, string sHotKey, bool tShowDialog, string sInfoLogId)
        {
            // Values are stored exactly as given, with no checks, so an empty string is kept as
            // is; for example, the element scope menu item passes an empty hot key.
            msResKey = sResKey;
            msHotKey = sHotKey;
            mtShowDialog = tShowDialog;
            msInfoLogId = sInfoLogId;
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// リソースキー情報
        /// </summary>
        public string ResKey
        {
            get
            {
                // Readonly backing field, so the key cannot change after construction; the other
                // three settings behave the same way.
                return msResKey;
            }
        }
        /// <summary>
        /// ホットキー
        /// </summary>
        public string HotKey
        {
            get
            {
                return msHotKey;
            }
        }
        /// <summary>
        /// Dialog表示するかどうか
        /// </summary>
        public bool IsShowDialog
        {
            get
            {
                return mtShowDialog;
            }
        }
        /// <summary>
        /// InfoLogID
        /// </summary>
        public string InfoLogId
        {
            get
            {
                return msInfoLogId;
            }
        }
        /// <summary>
        /// マウスズームキャンセルするかどうか
        /// </summary>
        public virtual bool IsMouseZoomCancel
        {
            get
            {
                // Returns true for every item built on this base; a subclass overrides it to
                // answer false, and the display layout, hand and drawing center flags below follow
                // the same pattern.
                return true;
            }
        }
        /// <summary>
        /// 表示レイアウト変更キャンセルするかどうか
        /// </summary>
        public virtual bool IsDisplayLayoutCancel
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// ハンドキャンセルするかどうか
        /// </summary>
        public virtual bool IsHandCancel
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 描画中心位置キャンセルするかどうか
        /// </summary>
        public virtual bool IsDrawingCenterCancel
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
