/*
 * Computes a ball screw circle from points picked in two input stages. While in First mode,
 * AddCalcPoint appends points to CalcPointBuffer. NextOperation records how many points the first
 * stage holds in FirstOperationCount and switches to Second mode. Execute splits the buffer at
 * that count into two point arrays. It passes them to BallScrew_PointArray.CalcCircle together
 * with the form's coordinate list, an index range and the sample radius from BSCircleRadiusCond,
 * then hands the result to SetParameter. Calculation error codes are turned into resource keys and
 * rethrown. The radius condition also takes part in CheckData, Copy, SaveDefault and
 * RecalcCondCheck.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.BallScrew;
using Brasanor.Selrazo.Calc2d.Exception;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSCircle
{
  /// <summary>
  /// ボールねじの円までの計算要素
  /// </summary>
  [Serializable]
  public class CalcBSCircle : BallscrewElement
  {
    #region メンバー変数

    /// <summary>
    /// ボールねじ円計算の条件クラス
    /// </summary>
    [NonSerialized]
    private BSCircleRadiusCond moBSCircleRadiusCond = BSCircleRadiusCond.NewDefault();

    /// <summary>
    /// アイコン
    /// </summary>
    private static readonly Icon moIcon =
      new Icon(typeof(CalcBSCircle),
        "CalcBSCircle.ico");
    #endregion
    #region LabelType
    /// <summary>
    /// ラベル種別
    /// </summary>
    public override ElementLabelNameCond.E_Type LabelType
    {
      get
      {
        // Shares the BallScrew label kind; the contact point classes use LeftContact and
        // RightContact instead.
        return ElementLabelNameCond.E_Type.BallScrew;
      }
    }
    #endregion
    #region BSCircleRadiusCond

    /// <summary>
    /// ループ条件
    /// </summary>
    [XmlElement(ElementName = "BSCircleRadiusCond")]
    public BSCircleRadiusCond BSCircleRadiusCond
    {
      get
      {
        // The field is marked NonSerialized, so XML serialization reaches the condition only
        // through this property; it starts out as BSCircleRadiusCond.NewDefault().
        return this.moBSCircleRadiusCond;
      }

      set
      {
        this.moBSCircleRadiusCond = value;
      }
    }
    #endregion
    #region ConditionviewPanel
    /// <summary>
    /// 条件設定用のパネルを生成し返す。
    /// </summary>
    protected override CtlConditionview ConditionviewPanel
    {
      get
      {
        // A new panel is built on every read and initialized from the current condition object, so
        // callers should not expect to get the same control twice.
        CtlBSCircleRadiusCondview ctl = new CtlBSCircleRadiusCondview();
        ctl.InitData(this.BSCircleRadiusCond);
        return ctl;
      }
    }
    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CalcBSCircle()
    {
    }
    #endregion
    #region 抽象プロパティの実装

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
        // Identifies this element as BSCircle; CreateContAnaProcess below must keep returning the
        // same concrete type.
        return E_ContAnaProcessType.BSCircle;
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
      get { return "Res_BallScrew"; }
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
      // Returns a fresh element with a default radius condition; no points or settings are carried
      // over from this instance.
      return new CalcBSCircle();
    }
    #endregion
    #endregion
    #region AddCalcPoint
    /// <summary>
    /// 座標保存要素への点の設定
    /// </summary>
    /// <param name="obj">スタート点</param>
    public override void AddCalcPoint(CalcPointInputTypeResult obj)
    {
      //開始点
      this.CalcPointBuffer.Add(obj);
    }
    #endregion
    #region MultiOperation
    /// <summary>
    /// 次の操作が必要かどうかを判定する。
    /// </summary>
    /// <returns>1回目の操作中の場合true</returns>
    public override bool MultiOperation()
    {
      // True only during the first stage, which tells the caller that another input stage follows;
      // once NextOperation has run, this returns false.
      if (this.OperationMode == E_OperationMode.First)
      {
        return true;
      }

      return false;
    }
    #endregion
    #region NextOperation
    /// <summary>
    /// 2回目の操作へ移行する。
    /// </summary>
    public override void NextOperation()
    {
      // The buffer count at this moment becomes the split point. For example, if three points were
      // picked, entries 0 to 2 form the first set and every later entry forms the second set.
      this.FirstOperationCount = this.CalcPointBuffer.Count;
      this.OperationMode = E_OperationMode.Second;
    }
    #endregion

    #region CalcPointUndo
    /// <summary>
    /// 1点戻る処理
    /// </summary>
    public override void CalcPointUndo()
    {
      if (this.OperationMode == E_OperationMode.First)
      {
        // During the first stage, undo only removes the last point and leaves the mode unchanged.
        this.CalcPointBuffer.Undo();
      }
      else
      {
        this.CalcPointBuffer.Undo();

        // Any change to the second set hides the preview until it is computed again.
        this.PreviewVisibled = false;

        // Going back below the split point returns to the first stage. For example, with
        // FirstOperationCount 3 and one second-stage point, the first undo leaves 3 points and
        // stays in Second mode; the next undo leaves 2, which is less than 3, so the mode becomes
        // First and the count is reset to 0.
        if (this.CalcPointBuffer.Count < this.FirstOperationCount)
        {
          this.OperationMode = E_OperationMode.First;
          this.FirstOperationCount = 0;
        }
      }
      
    }
    #endregion
    #region 実行本体メソッド

    #region Execute()
    /// <summary>
    /// 演算要素の実行本体メソッド
    /// </summary>
    protected override void Execute()
    {
      try
      {
        // Two copies are made so that cutting out each stage's slice never changes the element's
        // own buffer.
        CalcPointBuffer tmpBuffer = new CalcPointBuffer(this);
        CalcPointBuffer tmpBuffer2 = new CalcPointBuffer(this);
        tmpBuffer.Copy(this.CalcPointBuffer);
        tmpBuffer2.Copy(this.CalcPointBuffer);
        
        // With 5 entries and FirstOperationCount 2, tmpBuffer drops 3 entries starting at index 2
        // and keeps entries 0 and 1, while tmpBuffer2 drops the first 2 and keeps entries 2 to 4.
        tmpBuffer.RemoveRange(this.FirstOperationCount, this.CalcPointBuffer.Count - this.FirstOperationCount);
        tmpBuffer2.RemoveRange(0, this.FirstOperationCount);

        IRPointArray2d point = tmpBuffer.GetCalcPoint();
        IRPointArray2d point2 = tmpBuffer2.GetCalcPoint();

        // Both slices need at least one entry, and those entries must implement IFormScopeResult.
        // The form index range runs from the StartIndex of the first set's first entry to the
        // EndIndex of the second set's last entry, and the sample radius comes from the condition.
        BallScrewCircle resCircle = BallScrew_PointArray.CalcCircle(
          this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList,
          ((IFormScopeResult)tmpBuffer[0]).StartIndex,
          ((IFormScopeResult)tmpBuffer2[tmpBuffer2.Count - 1]).EndIndex,
          point, point2, this.BSCircleRadiusCond.SampleCircleRadius);
        // The computed circle is stored together with both input point arrays.
        this.SetParameter(resCircle, point, point2);
      }
      catch (TimsCalcException ex)
      {
        // An error code that matches none of the checks below leaves resKey empty, and the
        // exception is still wrapped and thrown.
        string resKey = string.Empty;

        // Each known ball screw circle error code maps to its own message resource key; the codes
        // are compared with Equals, one after another.
        if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.NoLeftCircle))
        {
          resKey = "E0114100";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.NoRightCircle))
        {
          resKey = "E0114101";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.FailRange))
        {
          resKey = "E0114102";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.NoCalc))
        {
          resKey = "E0114103";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.WrongSampleRadius))
        {
          resKey = "E0114104";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.WrongSampleCenter))
        {
          resKey = "E0114105";
        }
        else if (ex.ErrorCode.Equals(CalcBallScrewErrorCode_BallScrewCircle.WrongLeftRightCirclePosition))
        {
          resKey = "E0114106";
        }

        // The calculation exception is kept as the inner exception, so its error code is still
        // available to whoever catches this.
        throw new TimsErrorException(resKey, ex);
      }
    }
    #endregion
    #endregion
    #region 条件の設定

    #region 条件の設定

    #region CheckData()
    /// <summary>
    /// 初期条件のチェック。
    /// </summary>
    public override void CheckData()
    {
      // The base checks run first, then the radius condition is checked.
      base.CheckData();
      this.BSCircleRadiusCond.CheckData();
    }
    #endregion
    #region Copy(…)
    /// <summary>
    /// 他のオブジェクトが持っているパラメータをこのインスタンスにコピーする。
    /// </summary>
    /// <param name="oBaseContAnaProcess">コピー元のインスタンス。</param>
    public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
    {
      base.Copy(oBaseContAnaProcess);
      // The cast throws if the source is not a CalcBSCircle, so Copy must only be called between
      // elements of this type.
      CalcBSCircle obj = (CalcBSCircle)oBaseContAnaProcess;

      // The values are copied into this element's own condition object; the source's object is not
      // shared.
      this.BSCircleRadiusCond.Copy(obj.BSCircleRadiusCond);
    }
    #endregion
    #endregion
    #endregion
    #region デフォルト設定

    #region SaveDefault
    /// <summary>
    /// 初期条件を設定する。
    /// </summary>
    public override void SaveDefault()
    {
      base.SaveDefault();
      // Saving defaults also stores the current radius condition as its default, through its own
      // SaveDefault.
      this.BSCircleRadiusCond.SaveDefault();
    }
    #endregion


    #endregion
    #region 前回と同一の条件であるかをチェック

    /// <summary>
    /// 前回と同一の条件であるかをチェック
    /// </summary>
    /// <param name="obj">前回のデータ</param>
    /// <returns>再演算が可能の場合trueを返す。</returns>
    public override bool RecalcCondCheck(BaseContAnaProcess obj)
    {
      // A change to the sample circle radius also counts as a recalculation-relevant change.
      return base.RecalcCondCheck(obj)
        || !this.BSCircleRadiusCond.SampleCircleRadius.Equals(((CalcBSCircle)obj).BSCircleRadiusCond.SampleCircleRadius);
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
        // Resource key for this element's info log entry.
        return "I0114100";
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
      // Returns true, unlike the contact point elements, which return false.
      get { return true; }
    }
    #endregion


    #region CheckContOption

    #region CheckContOption(…)
    /// <summary>
    /// オプションのチェック。
    /// </summary>
    /// <param name="oDocumentOption">データ出力時のオプションチェック用</param>
    internal override void CheckContOption(CheckDocumentOption oDocumentOption)
    {
      // If the contour option for E_Option_ContAna.NotSet is not enabled, that option is recorded
      // in oDocumentOption; nothing is added when it is enabled.
      if (OptionManager.IsContour(E_Option_ContAna.NotSet) == false)
      {
        oDocumentOption.Add(E_Option_ContAna.NotSet);
      }
    }
    #endregion
    #endregion

    /// <summary>
    /// A fixed help map identifier for this element; the contact point elements return -1 instead.
    /// </summary>
    public override int HelpMapId
    {
      get 
      {
        //HelpMapレベル定義表参照
        return 1607070200;
      }
    }
  }
}
