using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{
    /// <summary>
    /// 選択されたメニューの情報を渡すイベント引数
    /// </summary>
    internal class SelectFormMenuEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the form number of the chosen menu entry; it is set once in the constructor and
        /// never changed.
        /// </summary>
        private int miFormNo;       // フォーム番号

        /// <summary>
        /// 引数で指定されたフォーム番号を格納するコンストラクタ
        /// </summary>
        /// <param name="iFormNo">フォーム番号</param>
        public SelectFormMenuEventArgs(int iFormNo)
        {
            miFormNo = iFormNo;
        }

        /// <summary>
        /// フォーム番号を取得する
        /// </summary>
        public int FormNo { get { return miFormNo; } }
    }
}
