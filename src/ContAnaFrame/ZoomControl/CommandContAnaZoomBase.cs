/*
 * Base class for analysis-frame zoom commands; it stores the target FrameContAna and redisplays it
 * after both Execute and Undo. Each of these reinitialises the frame's zoom control, marks all
 * layers of the active controller for redraw and then redisplays the frame. Derived commands
 * therefore change the view first and call the base last. Every such command reports itself as an
 * edit, asks for the selection frame to be cleared and names its target as the frame it acts on.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
  /// <summary>
  /// 解析用のズームコマンド基底クラス
  /// </summary>
  public abstract class CommandContAnaZoomBase : AbstractUndoCommand
  {
    private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    #region プロパティ

    /// <summary>
    /// コマンドの対象プロパティ
    /// </summary>
    protected FrameContAna Target
    {
      get { return moTarget; }
    }
    #endregion
    /// <summary>
    /// Set once by the constructor and exposed read-only through Target and TargetFrame.
    /// </summary>
    private FrameContAna moTarget;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="oTarget"> 対象のFrameContAna </param>
    protected CommandContAnaZoomBase(FrameContAna oTarget)
    {
      moTarget = oTarget;
    }

    /// <summary>
    /// 実行処理
    /// </summary>
    public override void Execute()
    {
      moTimsLog.Debug("Execute");
      // The zoom control is reset and all layers are flagged before FrameContAnaDisplayFrame is
      // called; Undo repeats these steps in the same order.
      moTarget.ZoomControl.InitData();
      moTarget.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
      moTarget.FrameContAnaDisplayFrame();
    }

    /// <summary>
    /// Undo処理
    /// </summary>
    public override void Undo()
    {
      moTimsLog.Debug("Undo");
      moTarget.ZoomControl.InitData();
      moTarget.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
      moTarget.FrameContAnaDisplayFrame();
    }

    /// <summary>
    /// Editコマンドかどうかを取得します
    /// </summary>
    /// <returns></returns>
    public override bool IsEdit()
    {
      // Every zoom command counts as an edit command.
      return true;
    }

    /// <summary>
    /// 選択フレーム解除の必要性
    /// </summary>
    public override bool IsSelectFrameClear
    {
      get { return true; }
    }

    public override Frame TargetFrame
    {
      get
      {
        return moTarget;
      }
    }
  }
}
