/*
 * An undoable command that resets the analysis frame's data area and then redisplays it through
 * the base zoom command. The proportional flag, view centre and X and Y zoom are captured in the
 * constructor, so the command must be created before Execute changes the view. Undo reapplies the
 * captured values and then redisplays the frame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
  /// <summary>
  ///   自動倍率調整コマンドクラス
  /// </summary>
  public class CommandAutoZoom : CommandContAnaZoomBase
  {
    private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private bool mtUndoProportional;
    private PointD moUndoCenterPoint;
    private PointD moUndoZoomVal;

    /// <summary>
    ///   コンストラクタ
    /// </summary>
    /// <param name="oTarget"> 対象のFrameContAna </param>
    public CommandAutoZoom(FrameContAna oTarget) : base(oTarget)
    {
      // Captured from whichever controller is active when the command is built.
      mtUndoProportional = Target.ActiveController.IsProportional;
      moUndoCenterPoint = Target.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
      moUndoZoomVal =
        new PointD(Target.ActiveController.DrawManager.XDataZoom, Target.ActiveController.DrawManager.YDataZoom);
    }

    /// <summary>
    ///   実行処理
    /// </summary>
    public override void Execute()
    {
      moTimsLog.Debug("Execute");


      // The data area is reset before the base class reinitialises the zoom control and redraws.
      Target.InitDataArea();
      base.Execute();
    }

    /// <summary>
    ///   Undo処理
    /// </summary>
    public override void Undo()
    {
      moTimsLog.Debug("Undo");
      Target.InitDataArea();
      // The zoom is restored first and the view is then scrolled back to the saved centre; the
      // proportional flag is set last, before the base class redraws.
      Target.ActiveController.DrawManager.ZoomData(moUndoZoomVal.X, moUndoZoomVal.Y);
      Target.ActiveController.DrawManager.ScrollXTo(moUndoCenterPoint.X);
      Target.ActiveController.DrawManager.ScrollYTo(moUndoCenterPoint.Y);
      Target.ActiveController.IsProportional = mtUndoProportional;

      base.Undo();
    }
  }
}
