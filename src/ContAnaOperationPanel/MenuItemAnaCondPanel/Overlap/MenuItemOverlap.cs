/*
 * Switches the analysis frame into overlap mode and raises a static event once it has switched. It
 * refuses with an information dialog when the manager's document link key is not -1. It also
 * returns one of two shared 32×32 icons for the overlap state.
 */
using System;

using System.Reflection;
using System.Drawing;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.Overlap
{
    /// <summary>
    /// 重ね合わせ
    /// </summary>
    public class MenuItemOverlap : ContAnaMenuItemBase, IMenuItemFrame
    {
        #region Static 変数

        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 重ね合わせタブ＝Offのときのアイコン
        /// </summary>
        static Icon moIconOverlap_Off = 
            new Icon(new Icon(typeof(MenuItemOverlap),"OverlapContTab_Off.ico"), new Size(32, 32));

        /// <summary>
        /// 重ね合わせタブ＝Onのときのアイコン
        /// </summary>
        static Icon moIconOverlap_On = 
            new Icon(new Icon(typeof(MenuItemOverlap), "OverlapCont_On.ico"), new Size(32, 32));

        #endregion

        #region Event
        /// <summary>
        /// The event is static, so handlers hear every instance's Execute and stay attached until
        /// they are removed.
        /// </summary>
        internal static event EventHandler<EventArgs> ChangeOverlap;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Contructor
        /// </summary>
        public MenuItemOverlap()
            : base("Res_OverlapCont", "", true, "I0108511")
        {
        }
        #endregion

        #region 処理メソッド

        /// <summary>
        /// 実行する
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // Only a key of -1 lets the switch go ahead. Any other key shows the dialog and
            // returns without changing the mode or raising the event.
            if (oFrameContAna.ContAnaManager.DocumentLinkKey != -1)
            {
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0001800");
                return;
            }
            oFrameContAna.ContAnaManager.SetOverlapCont();   //重ね合わせへ
            
            // Raised after SetOverlapCont with a null sender. The null check skips the call when
            // no handler is attached.
            if (ChangeOverlap != null)
                ChangeOverlap(null, EventArgs.Empty);
        }
        
        /// <summary>
        /// 重ね合わせアイコンの取得
        /// </summary>
        internal static Icon GetIcon(Boolean tIsOverlap)
        {
            // Returns the same static Icon objects on every call, so callers share them.
            if (tIsOverlap)
            {
                return moIconOverlap_On;
            }
            else
            {
                return moIconOverlap_Off;
            }
        }


        #endregion
    }
}
