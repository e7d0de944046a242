/*
 * Wraps a polar-transfer result as a command that adds that result form to the active document and
 * removes it again. The constructor takes the result form from the calc object. ExecuteProcess
 * adds that form, UndoProcess removes it, and DeleteProcess removes it and reselects the frame
 * unless a child update is in progress.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Elements;

using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Element;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
  /// <summary>
  /// CommandTransferPolarクラス
  /// </summary>
  /// <remarks>
  /// 作成日 2006/04/09
  /// </remarks>
  public class CommandTransferPolar : CommandProcessElement
  {
    #region Fields
    private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    private readonly FormDataContAna moFormDataContAna;
    #endregion

    #region Constructors
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="oFrameContAna">生成・作成対象のフレーム</param>
    /// <param name="oCalcTransferPolar">コマンドの実行を行う機能クラス</param>
    public CommandTransferPolar(FrameContAna oFrameContAna, CalcTransferPolar oCalcTransferPolar)
      : base(oFrameContAna, oCalcTransferPolar)
    {
      // The result form is captured once here, so execute, undo and delete all act on the same
      // object.
      moFormDataContAna = oCalcTransferPolar.ResultFormDataContAna;
    }
    #endregion

    #region Methods
    /// <summary>
    /// コマンドの実行
    /// </summary>
    /// <remarks>
    /// 作成日 2006/04/09
    /// </remarks>
    protected override void ExecuteProcess()
    {
      moTimsLog.Debug("ExecuteProcess");
      DocumentManager.ActiveDocument.AddFormData(moFormDataContAna);
    }

    /// <summary>
    /// コマンドの生成直後に表示を行うか
    /// </summary>
    protected override bool IsDisplayFrame
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// コマンドを実行する前の状態に戻す
    /// </summary>
    /// <remarks>
    /// 作成日 2006/04/09
    /// </remarks>
    protected override void UndoProcess()
    {
      moTimsLog.Debug("UndoProcess");
      DocumentManager.ActiveDocument.DeleteFormData(moFormDataContAna);
    }

    /// <summary>
    /// 条件変更時に既に生成したフレームに対して変更を行う
    /// </summary>
    public override void UpdateProcess(bool tCalcCondChange)
    { }

    /// <summary>
    /// 生成したフレームを削除する
    /// </summary>
    /// <remarks>
    /// </remarks>
    public override void DeleteProcess()
    {
      moTimsLog.Debug("DeleteProcess");
      // While ContAnaManager.IsChildUpdate is set, deletion does nothing: the form stays in the
      // document and the frame is not reselected.
      if (!ContAnaManager.IsChildUpdate)
      {
        DocumentManager.ActiveDocument.DeleteFormData(moFormDataContAna);
        // With a frame present, it is fully selected and made the active double-click frame after
        // the form is removed.
        if(FrameContAna != null)
        {
          FrameContAna.Document.DocumentControl.SelectFrame(FrameContAna,E_FrameStateType.EntireSelected);
          FrameContAna.Document.DocumentControl.ActiveDblClickFrame(FrameContAna);
        }
      } //endif
    }

    #endregion
  }
}
