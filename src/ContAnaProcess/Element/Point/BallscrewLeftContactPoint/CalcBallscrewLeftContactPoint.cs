/*
 * Represents the left contact point of a ball screw as a point element that is never executed by
 * itself. Execute is empty, IsExecute is false, and the condition, recalculation and delete menus
 * are all disabled. The one-argument constructor stores a parent process, and the element then
 * takes FormNumber and ContAnaManager from it. Points are added to CalcPointBuffer through
 * AddCalcPoint. The class matches the right contact point element except for its label, process
 * type, name key and icon.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.BallScrew;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.BallscrewLeftContactPoint
{
  /// <summary>
  /// ボールねじ左接点
  /// </summary>
  [Serializable]
  public class CalcBallscrewLeftContactPoint : 
    PointElement
  {
    #region メンバー変数
    /// <summary>
    /// アイコン
    /// </summary>
    private static readonly Icon moIcon =
      new Icon(typeof(CalcBallscrewLeftContactPoint),
        "CalcBallscrewLeftContactPoint.ico");
    #endregion
    #region LabelType
    /// <summary>
    /// ラベル種別
    /// </summary>
    public override ElementLabelNameCond.E_Type LabelType
    {
      get
      {
        // Selects the LeftContact label kind for this point.
        return ElementLabelNameCond.E_Type.LeftContact;
      }
    }
    #endregion
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CalcBallscrewLeftContactPoint() : 
      base(E_PointParameterType.AngleContactPoint)
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="obj">要素</param>
    public CalcBallscrewLeftContactPoint(BaseContAnaProcess obj) :
      base(E_PointParameterType.AngleContactPoint)
    {
      // The parent is what FormNumber and ContAnaManager read from, so elements created with this
      // constructor follow their parent's form and manager.
      this.ParentProcess = obj;
    }
    #endregion
    #region 抽象プロパティの実装
    #region ElementDisplayEnabled
    /// <summary>
    /// 要素の表示条件
    /// 表示条件は、要素自身で記述する。
    /// ※寸法以外は初期に全て表示される。
    /// </summary>
    /// <remarks>
    /// 各要素ごとに表示条件は異る。
    /// 新しい要素はこれを実装すること。
    /// </remarks>
    protected override DisplayCondArray ElementDisplayEnabled
    {
      get
      {
        // Five display flags, with the first three on and the last two off; a new array is built
        // on each read.
        return new DisplayCondArray(
          true, true, true,
          false, false);
      }
    }
    #endregion
    #region IsRecalcCondVisible
    /// <summary>
    /// 再演算条件が使用可能かどうか。
    /// 各要素ごとに表示条件は異る。
    /// 新しい要素はこれを実装すること。
    /// </summary>
    protected override bool IsRecalcCondVisible
    {
      get
      {
        // No recalculation condition is shown for this point.
        return false;
      }
    }
    #endregion

    #region ProcessType
    /// <summary>
    /// データタイプを取得する。
    /// 各要素ごとに表示条件は異る。
    /// 新しい要素はこれを実装すること。
    /// </summary>
    public override E_ContAnaProcessType ProcessType
    {
      get
      {
        // Process type LeftContactPoint, which distinguishes this class from the right contact
        // point that shares the rest of its settings.
        return E_ContAnaProcessType.LeftContactPoint;
      }
    }
    #endregion
    #region ContAnaProcessName
    /// <summary>
    /// 要素名称
    /// 各要素ごとに表示条件は異る。
    /// 新しい要素はこれを実装すること。
    /// </summary>
    public override string ResKeyContAnaProcessName
    {
      get { return "Res_LeftContact"; }
    }
    #endregion

    #region Icon
    /// <summary>
    /// アイコン
    /// </summary>
    public override Icon Icon
    {
      get { return moIcon; }
    }
    #endregion

    #region CreateContAnaProcess()
    /// <summary>
    /// 演算要素生成メソッドの実装
    /// </summary>
    /// <returns></returns>
    public override BaseContAnaProcess CreateContAnaProcess()
    {
      // The factory uses the parameterless constructor, so the new element has no parent until one
      // is assigned.
      return new CalcBallscrewLeftContactPoint();
    }
    #endregion
    #endregion

    #region HasCalcPointInput
    /// <summary>
    /// 基準点を持つ。
    /// </summary>
    public override bool HasCalcPointInput
    {
      get
      {
        // Reports that this element takes point input.
        return true;
      }
    }
    #endregion
    #region InputTypeInfo
    /// <summary>
    /// 基準点の入力情報を取得する。
    /// </summary>
    public override InputTypeInfo InputTypeInfo
    {
      get
      {
        // Requests form point input; a new InputTypeInfo with all five flags set to true is
        // created on each read.
        return new InputTypeInfo(
          CalcPointInput.E_InputType.FormPoint, true, true, true, true, true);
      }
    }
    #endregion
    #region IsFormAllSelect
    /// <summary>
    /// 形状全体選択可能。
    /// </summary>
    public override bool IsFormAllSelect
    {
      // Allows the whole form to be selected as input.
      get { return true; }
    }
    #endregion
    #region EnabledReentry
    /// <summary>
    /// 座標点入力, 再演算制御
    /// </summary>
    public override bool EnabledReentry
    {
      get
      {
        // Allows point entry and recalculation to be started again.
        return true;
      }
    }
    #endregion
    #region VisibleBeforeCalcResult
    /// <summary>
    /// 演算前の表示の必要性があるか。
    /// </summary>
    public override bool VisibleBeforeCalcResult
    {
      get
      {
        // Nothing is drawn for this point before a result exists.
        return false;
      }
    }
    #endregion

    #region VisibleOrigin
    /// <summary>
    /// 原点の表示が処理内容か。
    /// </summary>
    public override bool VisibleOrigin
    {
      get
      {
        // The origin is not drawn for this element.
        return false;
      }
    }
    #endregion

    #region AddCalcPoint
    /// <summary>
    /// 座標保存要素への点の設定
    /// </summary>
    /// <param name="obj">点</param>
    public override void AddCalcPoint(CalcPointInputTypeResult obj)
    {
      //開始点
      this.CalcPointBuffer.Add(obj);
    }
    #endregion

    #region 連続演算（２度押し対応）
    #region 連続演算関連メソッド
    #region IsElementRecall
    /// <summary>
    /// 連続演算が必要な要素かを判定する。
    /// </summary>
    /// <param name="obj">連続演算の要素</param>
    /// <returns>連続演算が必要の場合はtrue</returns>
    public override bool IsElementRecall(BaseContAnaProcess obj)
    {
      // Always false, whatever element is passed, so this point never asks to be called again for
      // continuous calculation.
      return false;
    }
    #endregion
    #endregion
    #endregion

    #region ResultOutputType
    /// <summary>
    /// 演算結果データの出力区分
    /// </summary>
    public override E_CalcResultAreaOutputType ResultOutputType
    {
      get
      {
        // Results are output in rectangular and polar form.
        return E_CalcResultAreaOutputType.RectPolar;
      }
    }
    #endregion
    #region 条件設定可能判定

    #region IsChangeCalcCondMenu
    /// <summary>
    /// 条件設定メニュー表示可能判定
    /// </summary>
    public override bool IsChangeCalcCondMenu
    {
      // The condition setting menu is not offered for this point.
      get { return false; }
    }
    #endregion

    #region IsRecalcExecuteMenu
    /// <summary>
    /// 再演算メニュー表示可能判定
    /// </summary>
    public override bool IsRecalcExecuteMenu
    {
      // The recalculation menu is not offered for this point.
      get { return false; }
    }
    #endregion

    #region IsDeleteCalcDataMenu
    /// <summary>
    /// データ削除メニュー表示可能判定
    /// </summary>
    public override bool IsDeleteCalcDataMenu
    {
      // The data delete menu is not offered for this point.
      get { return false; }
    }
    #endregion
    #endregion
    #region 演算処理

    #region IsExecute
    /// <summary>
    /// 演算実行 処理可能判定
    /// </summary>
    public override bool IsExecute
    {
      // Always false, which matches the empty Execute body.
      get { return false; }
    }
    #endregion

    #region 実行本体メソッド

    #region Execute()
    /// <summary>
    /// 演算要素の実行本体メソッド
    /// </summary>
    protected override void Execute()
    {
    }
    #endregion
    #endregion
    #endregion
    #region 説明のリソースキー
    /// <summary>
    /// 説明のリソースキー
    /// </summary>
    public override string ExplanationResKey
    {
      // Empty, because this point has no explanation resource.
      get { return ""; }
    }
    #endregion
    #region FormNumber
    /// <summary>
    /// 形状番号
    /// </summary>
    public override int FormNumber
    {
      get
      {
        // Requires ParentProcess to be set, for example through the one-argument constructor; the
        // value always follows the parent's current form number.
        return this.ParentProcess.FormNumber;
      }
    }
    #endregion
    #region ContAnaManager

    /// <summary>
    /// 輪郭解析管理クラスのプロパティ
    /// </summary>
    [XmlIgnore]
    public override ContAnaManager ContAnaManager
    {
      get
      {
        // Without a parent there is no manager, and null is returned.
        if (this.ParentProcess != null)
        {
          return this.ParentProcess.ContAnaManager;
        }

        return null;
      }
    }
    #endregion
    #region InfoLogId
    /// <summary>
    /// InfoLogに表示する文字列のリソースキー
    /// </summary>
    public override string InfoLogId
    {
      get
      {
        // Empty, because this point has no info log resource key.
        return "";
      }
    }
    #endregion
    #region ProcessFormFixed
    /// <summary>
    /// 演算の再開始が可能かどうかを表現するプロパティ。
    /// 演算の再開始が可能かどうかを表現するプロパティ。
    /// </summary>
    public override bool ProcessFormFixed
    {
      // Returns false, while CalcBSCircle returns true.
      get { return false; }
    }
    #endregion
    #region RecalcCondTreeNode

    /// <summary>
    /// TreeViewに要素名を追加する。
    /// </summary>
    /// <param name="uRootNode">追加先の子階層を持ったTreeViewのrootノード</param> 
    protected override void RecalcCondTreeNode(TreeNode uRootNode)
    {
    }
    #endregion
    #region IsRecalcManualInputAvailable
    /// <summary>
    /// 再演算操作に対して、手動演算の入力が必要であるかを返すメソッド。
    /// </summary>
    internal override bool IsRecalcManualInputAvailable
    {
      // Recalculation never asks for manual input for this point.
      get { return false; }
    }
    #endregion

    public override int HelpMapId
    {
      get 
      {
        // -1, so no help map entry is given for this element.
        return -1;
      }
    }
  }
}
