/*
 * Event data carrying the E_AnaCondMenu item that a condition-menu event refers to; the value is
 * fixed in the constructor and can only be read afterwards.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{    
    internal class AnaCondMenuEventArgs: EventArgs
    {
        #region メンバ変数
        E_AnaCondMenu meAnaCondMenu;
        #endregion

        #region コンストラクタ
        public AnaCondMenuEventArgs(E_AnaCondMenu eAnaCondMenu)
        {
            this.meAnaCondMenu = eAnaCondMenu;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 条件入力メニュー
        /// </summary>
        public E_AnaCondMenu AnaCondMenu
        {
            get
            {
                return this.meAnaCondMenu;
            }
        } 
        #endregion
    }
}
