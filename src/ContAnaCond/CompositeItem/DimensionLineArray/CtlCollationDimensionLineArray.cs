/*
 * Rebuilds the scrolling panel as a vertical stack of dimension-line condition rows, one per
 * parameter entry that has a dimension-line condition, each row loaded from its entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineArray
{
  /// <summary>
  /// 寸法線条件エレメント集コントロールです。
  /// </summary>
  public partial class CtlCollationDimensionLineArray : UserControl
  {
    #region コンストラクタ
    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public CtlCollationDimensionLineArray()
    {
      // デザイナーサポートです。変更禁止！
      InitializeComponent();
    }
    #endregion

    #region パブリック関数
    /// <summary>
    /// データ初期処理を行います。
    /// </summary>
    /// <param name="obj">パラメータ集</param>
    public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> obj)
    {
      // Hidden while the panel is cleared and refilled, so the rebuild appears as one change.
      this.Visible = false;
      // 寸法線条件エレメント集の初期化
      pnlDimensionLineCondArray.Controls.Clear();

      // 座標により、コントロールを追加
      int iNowTop = 0;
      // Rows follow the dictionary's enumeration order; skipped entries leave no gap because
      // iNowTop only grows when a row is added.
      foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> kvp in obj)
      {
        CtlCollationDimensionLineCond oCtrl;
        // 寸法線条件がnullの場合、寸法線条件コントロールを作成しない
        if (kvp.Value.DimensionLineCond !=  null)
        {
          oCtrl = new CtlCollationDimensionLineCond();
          // 座標を設定
          oCtrl.Top = iNowTop;
          // Each row's height is read before its InitData, so rows of height 30 land at 0, 30, 60.
          iNowTop += oCtrl.Height;

          // データ初期処理を行います。
          oCtrl.InitData(kvp.Value);

          // コントロールを追加する
          pnlDimensionLineCondArray.Controls.Add(oCtrl);
        }
      }
      // Shown even when no row was added, leaving only the title header.
      this.Visible = true;
    }
    #endregion
  }
}
