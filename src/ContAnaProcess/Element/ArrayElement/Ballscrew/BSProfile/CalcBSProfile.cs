/*
 * Ball screw profile analysis element that takes all point input and calculation from
 * OverPinElement and adds only its identifiers, icon, start log id, help map id, required option
 * and error mapping. Execute runs the shared CalcExecute and turns each TimsCalcException into a
 * TimsErrorException. The code it carries depends on the calculation error code, so this element
 * reports its own message codes. CalcOverPin maps the same error codes to a different code range.
 */
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSProfile
{
  /// <summary>
  /// ボールスクリュー解析の計算要素
  /// </summary>
  [Serializable()]
  public class CalcBSProfile : OverPinElement
  {
    /// <summary>
    /// Loaded once from an embedded resource stored with this type, and shared by every instance
    /// through the Icon property.
    /// </summary>
    private static Icon moIcon = new Icon(typeof(CalcBSProfile), "CalcBSProfile.ico");

    public override E_Type LabelType
    {
      get { return E_Type.BallScrewProfile; }
    }

    #region Public プロパティ ###############################################################

    /// <summary>
    /// 輪郭要素の処理系統を取得します（プロパティ）
    /// </summary>
    public override E_ContAnaProcessType ProcessType
    {
      get
      {
        return E_ContAnaProcessType.BSForm;
      }
    }

    /// <summary>
    /// ボールスクリュー解析要素の名前を取得します(プロパティ)
    /// </summary>
    public override String ResKeyContAnaProcessName
    {
      get
      {
        return "Res_BallScrewProfile";
      }
    }

    /// <summary>
    /// アイコンを取得する(プロパティ)
    /// </summary>
    public override Icon Icon
    {
      get { return moIcon; }
    }

    #endregion

    #region Public メソッド ################################################################

    /// <summary>
    /// Returns a new element rather than this one, so it starts with the conditions and child
    /// elements set up by the OverPinElement constructor.
    /// </summary>
    public override BaseContAnaProcess CreateContAnaProcess()
    {
      return new CalcBSProfile();
    }

    #region 解析

    /// <summary>
    /// Exceptions other than TimsCalcException pass through unchanged; only calculation errors are
    /// wrapped.
    /// </summary>
    protected override void Execute()
    {
      try
      {
        CalcExecute();
      }
      catch (Calc2d.Exception.TimsCalcException ex)
      {
        String uResCode = String.Empty;
        // NoEffectData, the circle NoCalc and NoCrossPoint all share E0114300, and only the
        // profile NoCalc gets E0114301. A code that matches none of these branches is wrapped with
        // uResCode still empty.
        if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalBallScrewErrorCode_BallScrewProfile.NoEffectData))
        {
          uResCode = "E0114300";
        }
        else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalBallScrewErrorCode_BallScrewProfile.NoCalc))
        {
          uResCode = "E0114301";
        }
        else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.NoCalc))
        {
          uResCode = "E0114300";
        }
        else if (ex.ErrorCode.Equals(Calc2d.Calc.Point.CrossPoint.CalcPointErrorCode_CrossPoint.NoCrossPoint))
        {
          uResCode = "E0114300";
        }

        throw new TimsErrorException(uResCode, ex);
      }
    }

    #endregion

    #region ログ

    /// <summary>
    /// 解析開始時の情報ログIDを取得する
    /// </summary>
    public override String InfoLogId
    {
      get
      {
        return "I0114300";
      }
    }

    #endregion


    /// <summary>
    /// 解析要素の名前を取得します(プロパティ)
    /// </summary>
    public override String ReskeyContAnaGroupName
    {
      get { return "Res_BallscrewProfile"; }
    }

    /// <summary>
    /// Adds MEA_M07 to the document's option list only when OptionManager.IsContour is false for
    /// that option.
    /// </summary>
    internal override void CheckContOption(CheckDocumentOption oDocumentOption)
    {
      if (!OptionManager.IsContour(E_Option_ContAna.MEA_M07))
      {
        oDocumentOption.Add(E_Option_ContAna.MEA_M07);
      }
    }

    #region ヘルプファイルジャンプ用マップID取得

    /// <summary>
    /// ヘルプファイルジャンプ用マップIDを取得する
    /// </summary>
    public override int HelpMapId
    {
      get
      {
        return 1607070400;  // ボールスクリュープロファイル
      }
    }

    #endregion

    #endregion

  }
}
