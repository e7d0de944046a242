/*
 * A menu item that flips the shared coordinate-axis synchro mode each time it is executed, then
 * tells subscribers. Execute logs its own name, negates the flag held in the ContAnaSystemCond
 * singleton, and raises ChangeCoordSynchroModeEvent.
 */
using System;
using System.Reflection;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemSettingPanel
{
	/// <summary>
	/// 座標軸連動モード表示選択ボタンMenuItem
	/// </summary>
	public class MenuItemCoordSynchroMode
		: ContAnaMenuItemBase, IMenuItemFrame
	{
		#region event

		/// <summary>
		/// 座標軸連動モードが変更された時に起こるイベント
		/// </summary>
		public event EventHandler<EventArgs> ChangeCoordSynchroModeEvent;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MenuItemCoordSynchroMode()
			: base("Res_CoordSynchroMode", "", false, "I0108150")
		{
		}

		#region IMenuItemFrame [Public Method]
		/// <summary>
		/// Execute
		/// </summary>
		/// <param name="oFrameContAna"></param>
		public void Execute(FrameContAna oFrameContAna)
		{
			// Log
			moTimsLog.Debug(
				System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The flag is toggled, not assigned. Two calls in a row restore the original mode. The
            // flag sits in the shared singleton, so other code reading OperationCond sees the new
            // value.
            ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode =
                !ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode;

			//イベントハンドラ呼び出し　
			if (this.ChangeCoordSynchroModeEvent != null)
			{
				// The event is raised after the toggle, so handlers already read the new mode.
				this.ChangeCoordSynchroModeEvent(this, EventArgs.Empty);
			}
		}
		#endregion //IMenuItemFrame

		#region TimsLog

		/// <summary>
		/// The logger is created once per type and shared by all instances.
		/// </summary>
		private static readonly TimsLogger moTimsLog
			= (TimsLogger)TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}
}
