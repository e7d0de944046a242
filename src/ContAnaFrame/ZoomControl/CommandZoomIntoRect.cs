/*
 * Undoable command that zooms the active view into a view-space rectangle by passing it and the
 * proportional flag to ZoomInViewRect. Undo restores the zoom factors and centre captured when the
 * command was constructed.
 */
using System.Drawing;
using System.Reflection;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
	/// <summary>
	/// 範囲指定拡大クラス
	/// </summary>
	public class CommandZoomIntoRect : CommandContAnaZoomBase
	{
		#region Fields
		/// <summary>
		/// ズーム変更情報
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private Rectangle moDoRect;
		private bool mtDoProportional;
		private PointD moUndoCenterPoint;
		private PointD moUndoZoomVal;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oTarget"></param>
		/// <param name="oZoomTargetViewRect"></param>
		/// <param name="tProportional"></param>
		public CommandZoomIntoRect(FrameContAna oTarget, Rectangle oZoomTargetViewRect, bool tProportional)
			: base(oTarget)
		{
			moDoRect = oZoomTargetViewRect;
			mtDoProportional = tProportional;
			// The undo state is captured at construction, before Execute changes the view, so the
			// command must be created while the view is still in its pre-zoom state.
			moUndoCenterPoint = Target.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
			moUndoZoomVal = new PointD(Target.ActiveController.DrawManager.XDataZoom, Target.ActiveController.DrawManager.YDataZoom);
		}
		/// <summary>
		/// <seealso cref="ICommand"/>
		/// </summary>
		public override void Execute()
		{
			moTimsLog.Debug("Execute");
			Target.ActiveController.DrawManager.ZoomInViewRect(moDoRect, mtDoProportional);
			base.Execute();
		}
		/// <summary>
		/// ズーム情報を復元
		/// <seealso cref="ICommand"/>
		/// </summary>
		public override void Undo()
		{
			moTimsLog.Debug("Undo");
			// Restores the zoom before scrolling back to the saved centre, on whichever controller
			// is active when Undo runs.
			Target.ActiveController.DrawManager.ZoomData(moUndoZoomVal.X, moUndoZoomVal.Y);	// 拡大率
			Target.ActiveController.DrawManager.ScrollXTo(moUndoCenterPoint.X);				// スクロール位置
			Target.ActiveController.DrawManager.ScrollYTo(moUndoCenterPoint.Y);
			base.Undo();
		}
	}
}
