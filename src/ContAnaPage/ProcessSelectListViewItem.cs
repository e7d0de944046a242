/*
 * List entry holding one calculation process: the constructor sets the icon index and the
 * process's name key, then stores the process, which stays read-only afterwards.
 */
using System.Diagnostics;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage {
	/// <summary>
	/// 計算プロセスを選択するリストボックス用のクラス
	/// </summary>
	public class ProcessSelectListViewItem : MLangListViewItem {
		private readonly BaseContAnaProcess moProcess;
		/// <summary>
		/// 計算プロセス
		/// </summary>
		public BaseContAnaProcess Process {
			get { return this.moProcess; }
		}
		
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageindex">アイコンインデックス</param>
        /// <param name="obj">設定する計算プロセス</param>
		public ProcessSelectListViewItem(int imageindex, BaseContAnaProcess obj)
			: base() {
			this.ImageIndex = imageindex;
            // Setting ResKey loads the process name into Text at once; a null obj throws here.
            this.ResKey = obj.ResKeyContAnaProcessName;
			this.moProcess = obj;
		}
	}
}
