/*
 * Undoable command that zooms the active view around a given point. Execute scrolls the view to
 * the point on both axes and then applies the stored X and Y zoom factors. Undo restores the zoom
 * and centre recorded when the command was built.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
	/// <summary>
	/// 指定位置ズームイン
	/// </summary>
	public class CommandZoomInAtPoint : CommandContAnaZoomBase
	{
		#region Fields
		/// <summary>
		/// ズーム変更情報
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private PointD moDoPoint;
		private double mdX;
		private double mdY;
		private PointD moUndoCenterPoint;
		private PointD moUndoZoomVal;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oTarget">対象</param>
		/// <param name="oPoint">指定位置</param>
		/// <param name="dX">X方向の拡大率</param>
		/// <param name="dY">Y方向の拡大率</param>
		public CommandZoomInAtPoint(FrameContAna oTarget, PointD oPoint, double dX, double dY)
			: base(oTarget)
		{
			moDoPoint = oPoint;
			mdX = dX;
			mdY = dY;
			// The undo state is captured here rather than in Execute, so the command must be
			// created while the view still shows the state Undo should return to.
			moUndoCenterPoint = Target.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
			moUndoZoomVal = new PointD(Target.ActiveController.DrawManager.XDataZoom, Target.ActiveController.DrawManager.YDataZoom);
		}

		/// <summary>
		/// <seealso cref="ICommand"/>
		/// </summary>
		public override void Execute()
		{
			moTimsLog.Debug("Execute");
			// Scrolling is done before zooming.
			Target.ActiveController.DrawManager.ScrollXTo(moDoPoint.X);	// スクロール位置
			Target.ActiveController.DrawManager.ScrollYTo(moDoPoint.Y);
			Target.ActiveController.DrawManager.ZoomData(mdX, mdY);		// 拡大率
			base.Execute();
		}

		/// <summary>
		/// ズーム情報を復元
		/// <seealso cref="ICommand"/>
		/// </summary>
		public override void Undo()
		{
			moTimsLog.Debug("Undo");
			// Applies the saved zoom first and then scrolls back to the saved centre, the reverse
			// of Execute's order. Both steps act on whichever controller is active when Undo runs.
			Target.ActiveController.DrawManager.ZoomData(moUndoZoomVal.X, moUndoZoomVal.Y);	// 拡大率
			Target.ActiveController.DrawManager.ScrollXTo(moUndoCenterPoint.X);				// スクロール位置
			Target.ActiveController.DrawManager.ScrollYTo(moUndoCenterPoint.Y);
			base.Undo();
		}
	}
}
