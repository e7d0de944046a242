/*
 * Applies a horizontal zoom, a vertical zoom and a proportional flag to the frame's active
 * controller as an undoable command. The constructor reads the controller's current ZoomSettings
 * as the undo value and keeps the requested settings as the execute value. Execute and Undo each
 * pass one of them to DrawManager.ZoomData and IsProportional, then call the base method.
 */
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
	/// <summary>
	/// 拡大率設定用コマンドクラス
	/// </summary>
	public class CommandSetZoomValue : CommandContAnaZoomBase
	{
		#region 実装

		/// <summary>
		/// ロガー
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 実行値
		/// </summary>
		private ZoomSettings moDoValue;

		/// <summary>
		/// 取消値
		/// </summary>
		private ZoomSettings moUndoValue;

		#endregion

		#region 実装 - 公開メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oTarget">実行対象</param>
		/// <param name="oValue">実行時設定値</param>
		public CommandSetZoomValue(FrameContAna oTarget, ZoomSettings oValue)
			: base(oTarget)
		{
			// 取消時
			moUndoValue = Target.ActiveController.ZoomSettings;
			// 実行時
			moDoValue = oValue;
		}

		/// <summary>
		/// コマンドの実行
		/// </summary>
		public override void Execute()
		{
			moTimsLog.Debug("Execute");

			// 拡大率を設定する
			Target.ActiveController.DrawManager.ZoomData(moDoValue.HZoom, moDoValue.VZoom);
			Target.ActiveController.IsProportional = moDoValue.IsProportional;

			base.Execute();
		}

		/// <summary>
		/// コマンドの取消
		/// </summary>
		public override void Undo()
		{
			moTimsLog.Debug("Undo");

			// 拡大率を戻す
			Target.ActiveController.DrawManager.ZoomData(moUndoValue.HZoom, moUndoValue.VZoom);
			// Restores the settings read in the constructor, so undo returns to the zoom state
			// from when the command was created, not from when Execute ran.
			Target.ActiveController.IsProportional = moUndoValue.IsProportional;

			base.Undo();
		}

		#endregion
	}
}
