using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDimensionLine
{
  /// <summary>
  /// 寸法線条件エレメント集コントロールのユーザー条件パネル
  /// </summary>
  public partial class CtlElementCollationDimensionLineCond : CondPanelBase
  {
    #region コンストラクタ
    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public CtlElementCollationDimensionLineCond()
    {
      // デザイナーサポートです。変更禁止！
      InitializeComponent();
    }
    #endregion

    #region パブリック関数
    /// <summary>
    /// 寸法線パラメータ集の初期化
    /// </summary>
    /// <param name="obj">共通条件</param>
    public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> obj)
    {
      // 寸法線パラメータ集の初期化
      ctlCollationDimensionLineArray.InitData(obj);
    }

    /// <summary>
    /// データを適用します。
    /// </summary>
    public override void ApplyData()
    {
    }
    #endregion
  }
}
