/*
 * Ball screw over-pin analysis element that shares point input, calculation and condition handling
 * with OverPinElement. It adds only its identifiers, icon, start log id, help map id and error
 * mapping. Execute wraps the inherited CalcExecute and rethrows each TimsCalcException as a
 * TimsErrorException. Its E01140xx code is chosen from the calculation error code, following the
 * same pattern as CalcBSProfile.
 */
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.OverPin
{
  /// <summary>
  /// ボールスクリューオーバーピン解析の計算要素
  /// </summary>
  [Serializable()]
  public class CalcOverPin : OverPinElement
  {
    /// <summary>
    /// Loaded once from an embedded resource next to this type and returned to every instance by
    /// the Icon property.
    /// </summary>
    private static Icon moIcon = new Icon(typeof(CalcOverPin), "CalcOverPin.ico");

    public override E_Type LabelType
    {
      get { return E_Type.OverPin; }
    }

    #region Public プロパティ ###############################################################

    /// <summary>
    /// 輪郭要素の処理系統を取得します（プロパティ）
    /// </summary>
    public override E_ContAnaProcessType ProcessType
    {
      get
      {
        return E_ContAnaProcessType.OverPin;
      }
    }

    /// <summary>
    /// オーバーピン解析要素の名前を取得します(プロパティ)
    /// </summary>
    public override String ResKeyContAnaProcessName
    {
      get
      {
        return "Res_OverPin";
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
    /// オーバーピン解析要素生成
    /// </summary>
    /// <returns>オーバーピン解析要素</returns>
    public override BaseContAnaProcess CreateContAnaProcess()
    {
      // A fresh instance gets its default conditions and four child elements from the base
      // constructor instead of copying this one.
      return new CalcOverPin();
    }

    #region 解析

    /// <summary>
    /// Only TimsCalcException is caught; any other exception from CalcExecute reaches the caller as
    /// it is.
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
        // Three of the four recognised error codes map to E0114000, and only NoCalc from the
        // profile calculation maps to E0114001. Any other code leaves uResCode empty when it is
        // wrapped.
        if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalBallScrewErrorCode_BallScrewProfile.NoEffectData))
        {
          uResCode = "E0114000";
        }
        else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalBallScrewErrorCode_BallScrewProfile.NoCalc))
        {

          uResCode = "E0114001";
        }
        else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_BallScrewCircle.NoCalc))
        {

          uResCode = "E0114000";
        }
        else if (ex.ErrorCode.Equals(Calc2d.Calc.Point.CrossPoint.CalcPointErrorCode_CrossPoint.NoCrossPoint))
        {

          uResCode = "E0114000";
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
        return "I0114000";
      }
    }

    #endregion

    /// <summary>
    /// 解析要素の名前を取得します(プロパティ)
    /// </summary>
    public override String ReskeyContAnaGroupName
    {
      get { return "Res_OverPin"; }
    }

    #region ヘルプファイルジャンプ用マップID取得

    /// <summary>
    /// ヘルプファイルジャンプ用マップIDを取得する
    /// </summary>
    public override int HelpMapId
    {
      get
      {
        return 1607070100;  // オーバーピン解析
      }
    }

    #endregion

    #endregion
  }
}
