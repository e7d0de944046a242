using Brasanor.Selrazo.Tims.Dtp;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    /// <summary>
    /// コンタ管理メニュー ルート要素
    /// </summary>
    public class ContAnaMenuItemRoot : ContAnaMenuItemBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sResKey"> リソースキー </param>
        /// <param name="sHotKey"> ホットキー </param>
        /// <param name="tShowDialog"> ダイアログを表示するか </param>
        public ContAnaMenuItemRoot(string sResKey, string sHotKey, bool tShowDialog)
            : base(sResKey, sHotKey, tShowDialog, "")
        {
        }


    }
}
