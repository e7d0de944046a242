/*
 * Computes a line-profile value for a measured contour. The user first recalls a line or circle as
 * the reference element, then picks a span of contour points. Execute measures how far those
 * points stray from the reference and stores twice the largest deviation as the ProfileLine
 * parameter's Actual value. The first CalcPointBuffer entry is treated as the reference, so both
 * evaluation branches strip entry 0 from a copy before reading points. InputTypeInfo rebuilds the
 * lists that IsElementRecall checks. Geometry is kept in coordinate system 1 and converted to
 * system 2 on each read through BelongFormCoordinateInfo.
 */
#region Using
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Calc2d.Calc.Common.StandardDeviation;
using Brasanor.Selrazo.Calc2d.Exception;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;
#endregion Using

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.ProfileLine
{
  /// <summary>
  /// 形状線プロファイル
  /// </summary>
  [Serializable]
  public class CalcProfileLine : CalcElement
  {
    /// <summary>
    /// ラベル種類
    /// </summary>
    public override ElementLabelNameCond.E_Type LabelType
    {
      // The label type is fixed to Profile and does not depend on instance state.
      get { return ElementLabelNameCond.E_Type.Profile; }
    }

    /// <summary>
    /// 表示条件の可視状態
    /// </summary>
    protected override bool IsDisplayCondVisible
    {
      // The display-condition section is always reported as visible for this process.
      get { return true; }
    }

    /// <summary>
    /// 原点
    /// </summary>
    [XmlIgnore]
    public override IRPoint2d Coord1GeometricElementPoint
    {
      // This process has no geometric origin point, so null is returned; VisibleOrigin below also
      // reports false.
      get { return null; }
    }

    /// <summary>
    /// 円、座標１
    /// </summary>
    [XmlElement(ElementName = "SerializableCoord1Circle")]
    public SerializableCircle2d SerializableCoord1Circle
    {
      // This is the coordinate-system-1 backing store. Coord1Circle and Coord2Circle both read and
      // write through this object, so assigning a new one here changes what they see.
      get { return moSerializableCoord1Circle; }
      set { moSerializableCoord1Circle = value; }
    }
    /// <summary>
    /// 円、座標１
    /// </summary>
    [XmlIgnore]
    public IRCircle2d Coord1Circle
    {
      // Each read builds a new circle from the serializable data. The setter copies into the
      // existing serializable object instead of replacing it.
      get { return SerializableCoord1Circle.Circle2d(); }
      set { SerializableCoord1Circle.Copy(value); }
    }
    /// <summary>
    /// 円、座標２
    /// </summary>
    [XmlIgnore]
    public IRCircle2d Coord2Circle
    {
      get
      {
        // Only the center is transformed from coordinate system 1 to 2, and the radius passes
        // through unchanged. For example, a stored radius of 5 is still 5 in the system-2 circle.
        return new Circle2d(PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1Circle.CenterPoint), Coord1Circle.Radius);
      }
      set
      {
        // The center is transformed back to system 1 and written through Coord1Circle, so the
        // serialized field always holds the system-1 form of whatever is assigned here.
        Coord1Circle = new Circle2d(PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value.CenterPoint), value.Radius);
      }
    }

    /// <summary>
    /// リソースキー上部文字列
    /// </summary>
    public override string ReskeyContAnaGroupName { get { return "Res_FormEvaluation"; } }

    /// <summary>
    /// 要素再呼出し種類
    /// </summary>
    public override E_ElementRecallType ElementRecallType
    {
      // This process reports None as its own recall type.
      get { return E_ElementRecallType.None; }
    }

    /// <summary>
    /// 要素再呼出し判定
    /// </summary>
    /// <param name="obj">判定対象</param>
    public override bool IsElementRecall(BaseContAnaProcess obj)
    {
      // 素性チェックを行います。
      bool isSecurity = true;
      // With nothing buffered, the candidate would become the reference element, so only its type
      // is checked against ElementList. After SetElementCombinationList has run, that list holds
      // Line and Circle.
      if (this.CalcPointBuffer.Count == 0)
      {
        return base.ElementList.Contains(obj.ElementRecallType);
      }
      // Once a reference is buffered, a candidate passes only if the key built from the first
      // buffered type and the candidate's type is in CombinationList. SetElementCombinationList
      // registers only pairs whose second type is None.
      isSecurity = base.CombinationList.Contains(this.CreateKey(this.CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));

      // 可否判定
      return isSecurity;
    }

    /// <summary>
    /// 寸法線表示設定
    /// </summary>
    protected override DisplayCondArray ElementDisplayEnabled
    {
      // A new DisplayCondArray is built on every read. SaveDefault reads its GeometricFigure flag
      // to decide whether this instance's figure flag may overwrite the saved default.
      get { return new DisplayCondArray(true, true, false, false, true); }
    }

    /// <summary>
    /// 円、座標１
    /// </summary>
    private SerializableCircle2d moSerializableCoord1Circle = new SerializableCircle2d();
    /// <summary>
    /// 寸法線文字省略 始点
    /// </summary>
    private SerializablePoint2d moSerializableCoord1LabelStartPoint = new SerializablePoint2d();
    /// <summary>
    /// 寸法線文字省略 終点
    /// </summary>
    private SerializablePoint2d moSerializableCoord1LabelEndPoint = new SerializablePoint2d();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CalcProfileLine()
    {
      // デフォルト値の設定
      ProfileLineDefaultCond defaultCond = ProfileLineDefaultCond.NewDefault();
      // NewDefault returns a clone of the shared Default, so each new process starts from the most
      // recently saved default conditions.
      this.RecalcCond.Copy(defaultCond.RecalcCond);
      this.ErrorBandCond.Copy(defaultCond.ErrorBandCond);
      this.DisplayCondFrmElementCond.Copy(defaultCond.DisplayCondFrmElementCond);
      this.DisplayCondArray.Copy(defaultCond.DisplayCondArray);
      // A new ValueProfileLine object is filled from the default's entry, so this instance does
      // not hold the default's parameter object itself.
      ValueProfileLine defaultParam = new ValueProfileLine();
      defaultParam.Copy(defaultCond.ParameterList[E_ParameterType.ProfileLine]);
      // SetParameter, SaveDefault and both evaluation branches index this entry by
      // E_ParameterType.ProfileLine, so it must exist before any of them run.
      this.ParameterList.Add(E_ParameterType.ProfileLine, defaultParam);
    }

    /// <summary>
    /// リソースキー　ファイル名
    /// </summary>
    public override string ResKeyContAnaProcessName { get { return "Res_ProfileLine"; } }

    /// <summary>
    /// 処理種類
    /// </summary>
    public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.ProfileLine; } }

    /// <summary>
    /// アイコン
    /// </summary>
    public override System.Drawing.Icon Icon { get { return CalcProfileLine.moIcon; } }
    /// <summary>
    /// The icon is loaded once for the type from the embedded resource ProfileLine.ico, located
    /// relative to CalcProfileLine, and is shared by every instance.
    /// </summary>
    private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcProfileLine), "ProfileLine.ico"); //icoファイルのパスを指定する
    /// <summary>
    /// 解析処理をインスタンス化します。
    /// </summary>
    /// <returns>解析処理クラス</returns>
    public override BaseContAnaProcess CreateContAnaProcess()
    {
      // Returns a fresh instance initialised from the saved defaults, not a copy of this
      // instance's state.
      return new CalcProfileLine();
    }

    /// <summary>
    /// 算出点ボタン
    /// </summary>
    public override bool HasCalcPointInput { get { return true; } }

    /// <summary>
    /// ログ定数表記
    /// </summary>
    public override string InfoLogId { get { return "I0119010"; } }

    /// <summary>
    /// 算出点追加
    /// </summary>
    /// <param name="obj">算出点</param>
    public override void AddCalcPoint(CalcPointInputTypeResult obj)
    {
      // When the list already holds two or more entries, Undo removes one before the new input is
      // added, so further input does not keep growing the list.
      if (this.CalcPointBuffer.CalcPointList.Count >= 2)
      {
        //感知しない量の算出点追加のため、既存の算出点を１つ削除
        this.CalcPointBuffer.Undo();
      }
      // The NoCheck variant is used, so no selection validation happens in this method.
      this.CalcPointBuffer.AddAllSelectNoCheck(obj);
    }

    /// <summary>
    /// (算出点判定)
    /// </summary>
    public override bool IsExecute
    {
      get
      {
        IRPointArray2d calcPointBuffer = this.CalcPointBuffer.GetCalcPoint();
        // The point array returned by GetCalcPoint must have three or more points before Execute
        // may run. Fewer points yield false.
        if (calcPointBuffer.Length() >= 3)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }
    /// <summary>
    /// 算出実行
    /// </summary>
    protected override void Execute()
    {
      try
      {
        //1.要素により分岐する。
        switch (this.CalcPointBuffer[0].ElementRecallType)
        {
          // Entry 0 of the buffer is the recalled reference element, and its recall type selects
          // the circle or line evaluation.
          case E_ElementRecallType.Circle:
            SetCirclePoint(); //円算出
            break;

          case E_ElementRecallType.Line:
            SetLinePoint(); //線算出
            break;
          // Any type other than Circle or Line ends the calculation with an ArgumentException.
          default:
            // 掟破り
            throw new ArgumentException("Programing Error.");
        }
      }
      catch (TimsCalcException timsCalcException)
      {
        // データ数不足
        if (timsCalcException.ErrorCode.Equals(StandardDeviationErrorCode_Line.DataUnderFlow))
        {
          // Line, circle and common DataUnderFlow codes are each turned into the same
          // TimsErrorException with code E0130012. The original exception is kept as the inner
          // exception.
          string errCode = string.Empty;

          errCode = "E0130012";
          throw new TimsErrorException(errCode, timsCalcException);
        }
        // データ数不足
        else if (timsCalcException.ErrorCode.Equals(StandardDeviationErrorCode_Circle.DataUnderFlow))
        {
          string errCode = string.Empty;

          errCode = "E0130012";
          throw new TimsErrorException(errCode, timsCalcException);
        }
        // データ数不足
        else if (timsCalcException.ErrorCode.Equals(CalcCommonErrorCode_StandardDeviation.DataUnderFlow))
        {
          string errCode = string.Empty;

          errCode = "E0130012";
          throw new TimsErrorException(errCode, timsCalcException);
        }
        else
        {
          // Any other calculation error propagates unchanged. The ArgumentException from the
          // switch is not a TimsCalcException, so it passes through untouched.
          throw;
        }
      }
    }
    /// <summary>
    /// 算出に使用する要素が円の場合
    /// </summary>
    private void SetCirclePoint()
    {
      try
      {
        // データ点の計算（底辺の点）
        CalcPointBuffer calcPointBuffer1 = new CalcPointBuffer(this);
        // Working on a copy leaves this.CalcPointBuffer intact. RemoveRange(0, 1) drops the
        // reference circle so only contour points reach the deviation calculation.
        calcPointBuffer1.Copy(this.CalcPointBuffer);
        calcPointBuffer1.RemoveRange(0, 1);
        IRPointArray2d point1 = calcPointBuffer1.GetCalcPoint();

        // 解析に使用する要素の値を取得する。
        IRCircle2d element1 = ((CircleElement)(object)this.CalcPointBuffer[0].ProcessElement).Coord2Circle;
        // 最大最小算出
        Deviation dev = StandardDeviationCircle.Calc(point1, element1.CenterPoint);
        //  表示要素値A
        double dBase1 = Math.Abs(dev.Max - element1.Radius);
        //  表示要素値B
        double dBase2 = Math.Abs(dev.Min - element1.Radius);

        // 一番大きい値
        double dMax = dBase1;
        // The deviation is the larger distance of Max or Min from the radius. Example: radius 10,
        // Max 10.02 and Min 9.97 give A = 0.02 and B = 0.03. B wins, SetParameter receives 0.03
        // and Actual becomes 0.06. The circle is then stored through Coord2Circle, which converts
        // it to system 1.
        if (dBase1 < dBase2)
        {
          dMax = dBase2;
        }
        
        // 値をセットする
        this.SetParameter(dMax);

        // 結果保存
        this.Coord2Circle = element1;
        // 寸法線描画の値の格納
        this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(this.Coord1Circle));

        //コピーして変換して代入する。
        CalcPointBuffer calcPointBuffer2 = new CalcPointBuffer(this);
        // A second trimmed copy supplies the first and last contour points as the label span. They
        // are converted to system 1 because the label properties hold system-1 values.
        calcPointBuffer2.Copy(this.CalcPointBuffer);
        calcPointBuffer2.RemoveRange(0, 1);
        IRPointArray2d p2 = calcPointBuffer2.GetCalcPoint();
        this.SerializableCoord1LabelStartPoint.Copy(this.CoordinateC2toC1(p2[0]));
        this.SerializableCoord1LabelEndPoint.Copy(this.CoordinateC2toC1(p2[p2.Length() - 1]));
      }
      catch (TimsCalcException)
      {
        throw;
      }
    }

    /// <summary>
    /// 算出に使用する要素が線の場合
    /// </summary>
    private void SetLinePoint()
    {
      try
      {
        // データ点の計算（底辺の点）
        CalcPointBuffer calcLinePointBuffer = new CalcPointBuffer(this);
        CalcPointBuffer calcSerializablePointBuffer = new CalcPointBuffer(this);
        // The copy used for evaluation drops the reference line at index 0, so the deviation is
        // computed over contour points only.
        calcLinePointBuffer.Copy(this.CalcPointBuffer);
        calcSerializablePointBuffer.Copy(this.CalcPointBuffer);
        calcLinePointBuffer.RemoveRange(0, 1);
        calcSerializablePointBuffer.RemoveRange(1, this.CalcPointBuffer.Count - 1);
        IRPointArray2d point = calcLinePointBuffer.GetCalcPoint();
        // 解析に使用する要素の値を取得する。
        Line2d line2d = null;
        line2d = (Line2d)(object)((LineElement)(object)this.CalcPointBuffer[0].ProcessElement).Coord2Line;
        // 最大最小算出
        Deviation dev = StandardDeviationLine.Calc(point, line2d);

        // 最大値
        double dMax = dev.Max;

        // This keeps whichever signed extreme has the larger magnitude, and on a tie Max is kept.
        // Example: Max 0.03 and Min -0.05 give dMax = -0.05. SetParameter then receives 0.05 and
        // Actual becomes 0.1.
        if (Math.Abs(dev.Max) < Math.Abs(dev.Min))
        {
          dMax = dev.Min;
        }
        // 値をセットする
        this.SetParameter(Math.Abs(dMax));

        //コピーして変換して代入する。
        IRPointArray2d calcLinePoint = calcLinePointBuffer.GetCalcPoint();
        // The dimension-line drawing is anchored at the last contour point converted to system 1,
        // whereas the circle branch passes the stored circle.
        this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(this.CoordinateC2toC1(calcLinePoint[calcLinePoint.Length() - 1])));
        // The label span runs from the first to the last contour point, both stored in system 1.
        SerializableCoord1LabelStartPoint.Copy(CoordinateC2toC1(calcLinePoint[0]));
        SerializableCoord1LabelEndPoint.Copy(CoordinateC2toC1(calcLinePoint[calcLinePoint.Length() - 1]));
      }
      catch (TimsCalcException)
      {
        throw;
      }
    }

    #region プロパティ

    /// <summary>
    /// 形状固定
    /// </summary>
    public override bool ProcessFormFixed { get { return true; } }

    /// <summary>
    /// ヘルプマップ
    /// </summary>
    public override int HelpMapId { get { return 1611050100; } }

    /// <summary>
    /// 現時点の算出点の入力設定を返します。
    /// </summary>
    public override InputTypeInfo InputTypeInfo
    {
      get
      {
        // The lists are rebuilt on every read, so IsElementRecall only sees Line and Circle once
        // this getter has run at least once.
        this.SetElementCombinationList();
        // With an empty buffer the input mode asks for an element recall. Once a reference element
        // is buffered, input switches to selecting a form scope of contour points.
        if (this.CalcPointBuffer.Count == 0)
        {
          return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
        }
        else
        {
          return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false);
        }
      }
    }

    /// <summary>
    /// 要素を設定する
    /// </summary>
    private void SetElementCombinationList()
    {
      // Clearing first means repeated calls leave the same contents instead of accumulating
      // entries.
      this.ElementList.Clear();
      this.CombinationList.Clear();
      this.ElementList.Add(E_ElementRecallType.Line);
      base.ElementList.Add(E_ElementRecallType.Circle);
      // Each allowed element type is paired with None as the second type.
      this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.None);
      base.AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.None);
    }

    /// <summary>
    /// 形状範囲全体選択時、算出点入力OK処理
    /// </summary>
    public override bool IsFormAllSelect
    {
      get
      {
        // Whole-form selection is accepted only after a reference element has been buffered.
        if (this.CalcPointBuffer.Count == 0)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }

    /// <summary>
    /// 再計算ボタンの状態
    /// </summary>
    public override bool EnabledReentry { get { return false; } }

    /// <summary>
    /// 算出結果が入力される前の算出結果の可視状態を返す
    /// </summary>
    public override bool VisibleBeforeCalcResult { get { return false; } }

    /// <summary>
    /// プロセスで使用される原点の可視状態を返す
    /// </summary>
    public override bool VisibleOrigin { get { return false; } }

    /// <summary>
    /// 算出条件ツリーノード
    /// </summary>
    protected override void CalcCondTreeNode(CondTreeNode uRootNode)
    {
    }

    /// <summary>
    /// 要素寸法線表示設定フラグ
    /// </summary>
    protected override bool ElementDisplayCondDisplaySettingFlg { get { return true; } }

    #endregion プロパティ
    #region Preview
    /// <summary>
    /// プレビュー
    /// </summary>
    /// <param name="oResultDrawControl">結果描画コントロール</param>
    /// <param name="eLayer">対象レイヤ</param>
    public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
    {
    }

    #endregion Preview

    #region PreCalcメソッド

    /// <summary>
    /// 算出処理実行。
    /// </summary>
    public override void PreCalc()
    {
      // 算出処理
      this.Execute();
    }

    #endregion PreCalcメソッド

    #region Serializeインプリメント
    #region Copy
    /// <summary>
    /// Base state is copied first. The cast throws InvalidCastException if the source is not a
    /// CalcProfileLine. Beyond the base state, only the two label points are copied here.
    /// </summary>
    public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
    {
      base.Copy(oBaseContAnaProcess);
      //自分自身のメンバを設定する。
      CalcProfileLine clone = (CalcProfileLine)oBaseContAnaProcess;
      //1.1.1.1.1.1.2.1 寸法線文字省略 始点 座標１
      this.SerializableCoord1LabelStartPoint.Copy(clone.SerializableCoord1LabelStartPoint);
      //1.1.1.1.1.1.2.1 寸法線文字省略 終点 座標１
      this.SerializableCoord1LabelEndPoint.Copy(clone.SerializableCoord1LabelEndPoint);
    }
    #endregion Copy
    #endregion Serializeインプリメント

    #region デフォルト保存

    /// <summary>
    /// デフォルト値を自身の値に更新して設定ファイルに保存する
    /// </summary>
    public override void SaveDefault()
    {
      // Base defaults are saved first. This method then writes this process's own conditions into
      // a fresh clone of the shared default.
      base.SaveDefault();

      ProfileLineDefaultCond defaultFormParamCond = ProfileLineDefaultCond.NewDefault();
      // 再算出条件
      defaultFormParamCond.RecalcCond.Copy(this.RecalcCond);
      // 「許容幅条件」
      defaultFormParamCond.ErrorBandCond.Copy(this.ErrorBandCond);
      // 「要素の表示条件」
      defaultFormParamCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
      // 「寸法線、値リスト」

      foreach (E_ParameterType key in this.ParameterList.Keys)
      {
        // Each parameter is copied into the default's existing entry for the same key rather than
        // added as a new entry.
        defaultFormParamCond.ParameterList[key].Copy(this.ParameterList[key]);
      }

      // If this process's display-enable set allows the geometric figure, the whole display array
      // becomes the default. Otherwise the array is saved but the previously saved GeometricFigure
      // flag is put back over it.
      if (this.ElementDisplayEnabled.GeometricFigure.DisplayFlag)
      {
        defaultFormParamCond.DisplayCondArray.Copy(this.DisplayCondArray);
      }
      else
      {
        // The old flag is captured before Copy overwrites it, so it can be restored afterwards.
        bool Flag = defaultFormParamCond.DisplayCondArray.GeometricFigure.DisplayFlag;
        defaultFormParamCond.DisplayCondArray.Copy(this.DisplayCondArray);
        defaultFormParamCond.DisplayCondArray.GeometricFigure.DisplayFlag = Flag;
      }

      // 保存
      defaultFormParamCond.SaveDefault();
    }

    #endregion デフォルト保存

    #region パラメータ情報

    /// <summary>
    /// パラメータをセットする
    /// </summary>
    /// <param name="dVal">最大値または最小値のいずれか大きい方の値がセットされます</param>
    public void SetParameter(double dVal)
    {
      // The one-sided extreme is doubled into a full band width, so 0.03 becomes an Actual of
      // 0.06. Both branches pass a non-negative magnitude.
      ParameterList[E_ParameterType.ProfileLine].Actual = 2d * dVal;
    }
    #endregion パラメータ情報

    #region プロパティ
    /// <summary>
    /// 算出結果本体に一致履歴を作成するかどうか
    /// </summary>
    public override bool IsAddCalcResult { get { return true; } }

    /// <summary>
    /// 算出点消去ボタンの押下が可能かどうか
    /// </summary>
    public override bool IsUndo { get { return true; } }

    /// <summary>
    /// 算出点消去の差分を作成する
    /// </summary>
    /// <param name="oFrameContAna">復元する時の状態を格納したデータ</param>
    /// <returns>算出点消去差分</returns>
    public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
    {
      // The undo command receives the frame state to restore together with this process.
      return new CommandProcessElement(oFrameContAna, this);
    }

    /// <summary>
    /// ディテールの有無
    /// </summary>
    public override bool IsDetail { get { return false; } }

    /// <summary>
    /// ディテールのチェックボックスの状態
    /// </summary>
    public override bool DetailOnOff { get { return true; } }

    /// <summary>
    /// 結果プロセスが画面表示(マップID:ContAna_Common_FrameResultOnly_AllRemove)されるかどうか
    /// </summary>
    public override bool IsFrameResultVisible { get { return true; } }

    /// <summary>
    /// 算出点入力の説明で表示するリソースキー
    /// </summary>
    public override string ExplanationResKey { get { return "Res_CalcPointInput"; } }

    /// <summary>
    /// 結果出力に引き渡す算出結果形式
    /// </summary>
    public override Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType { get { return Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; } }

    /// <summary>
    /// 算出条件の「算出条件ノード」の表示・非表示を返す。
    /// </summary>
    public override bool IsChangeCalcCondMenu { get { return true; } }

    /// <summary>
    /// 算出条件の「算出点消去ノード」の表示・非表示を返す。
    /// </summary>
    public override bool IsDeleteCalcDataMenu { get { return true; } }

    #endregion プロパティ

    /// <summary>
    /// 寸法線文字省略 始点 座標１
    /// </summary>
    [XmlElement(ElementName = "SerializableCoord1LabelStartPoint")]
    public SerializablePoint2d SerializableCoord1LabelStartPoint
    {
      // Assigning here replaces the backing object, and the Coord1 and Coord2 label-start
      // properties read through the same field.
      get { return moSerializableCoord1LabelStartPoint; }
      set { moSerializableCoord1LabelStartPoint = value; }
    }

    /// <summary>
    /// 寸法線文字省略 始点 座標１
    /// </summary>
    [XmlIgnore]
    public IRPoint2d Coord1LabelStartPoint
    {
      // Each read builds a point from the stored data. The setter copies into the existing
      // serializable object.
      get { return moSerializableCoord1LabelStartPoint.Point2d(); }
      set { moSerializableCoord1LabelStartPoint.Copy(value); }
    }

    /// <summary>
    /// 寸法線文字省略 始点 座標２
    /// </summary>
    [XmlIgnore]
    public IRPoint2d Coord2LabelStartPoint
    {
      get
      {
        // The point is converted to system 2 on each read, with no cached result, using the
        // current BelongFormCoordinateInfo.
        return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1LabelStartPoint);
      }
      set
      {
        // A system-2 value is converted back and stored in system 1.
        Coord1LabelStartPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value);
      }
    }

    /// <summary>
    /// 寸法線文字省略 終点 座標１
    /// </summary>
    [XmlElement(ElementName = "SerializableCoord1LabelEndPoint")]
    public SerializablePoint2d SerializableCoord1LabelEndPoint
    {
      // This is the backing object for the label end point, shared by the Coord1 and Coord2
      // end-point properties.
      get { return moSerializableCoord1LabelEndPoint; }
      set { moSerializableCoord1LabelEndPoint = value; }
    }

    /// <summary>
    /// 寸法線文字省略 終点 座標１
    /// </summary>
    [XmlIgnore]
    public IRPoint2d Coord1LabelEndPoint
    {
      get { return moSerializableCoord1LabelEndPoint.Point2d(); }
      set { moSerializableCoord1LabelEndPoint.Copy(value); }
    }

    /// <summary>
    /// 寸法線文字省略 終点 座標２
    /// </summary>
    [XmlIgnore]
    public IRPoint2d Coord2LabelEndPoint
    {
      get
      {
        // The stored system-1 end point is converted to system 2 on each read.
        return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1LabelEndPoint);
      }
      set
      {
        // A system-2 value is converted back to system 1 before storage.
        Coord1LabelEndPoint=PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value);
      }
    }

    /// <summary>
    /// 寸法線の描画、ラベル部
    /// </summary>
    /// <param name="obj">ドローアウト・エレメント機能</param>
    /// <param name="eLayer">対象レイヤ</param>
    /// <param name="oCalcElementDisplayCond">画像表示条件</param>
    /// <param name="oColor">画像表示に使用する色</param>
    public override void DrawLabel(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond, System.Drawing.Color oColor)
    {
      // An empty label draws nothing. Otherwise the start, end and location points are passed in
      // system 2, the pen width comes from the configured line-width setting, and the leader flag
      // comes from this process's display array.
      if (this.Label.Length != 0)
      {
        obj.DrawFigureLabel(eLayer, this.Coord2LabelStartPoint, this.Coord2LabelEndPoint, this.Coord2LabelLocationPoint, this.Label, oColor, (float)CheckEnumLineWidth.PenWidthPixel(oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data), oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont, this.DisplayCondArray.Leader.DisplayFlag);
      }
    }

    /// <summary>
    ///  寸法線の位置を算出処理で使用しているラインで初期化する
    /// </summary>
    public override void InitDimensionLinePosition()
    {
      // Base initialisation runs first, and only the label location is overridden, and only when
      // calc points exist. The label is placed BaseLength above the end point along Z; for
      // example, an end point at Z 2 with BaseLength 3 gives Z 5.
      base.InitDimensionLinePosition();
      if (this.CalcPointBuffer.CalcPointCount != 0)
      {
        //寸法線均等表示の時、始点座標が終点座標と等しくないとラベルは表示されない。（調査済み）
        //終点に表示を寄せることにした。
        this.Coord2LabelLocationPoint = new Point2d(this.Coord2LabelEndPoint.X, this.Coord2LabelEndPoint.Z + this.BaseLength);
      }
    }

    /// <summary>
    /// ラベル選択判定
    /// </summary>
    /// <param name="oElementSelector">要素選択制御</param>
    /// <param name="oClickPoint">選択判定座標（座標２）</param>
    /// <returns>true:=選択,false:非選択</returns>
    public override bool IsLabelSelected(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
    {
      // The hit test uses the same points, line width, font and leader flag as DrawLabel, so
      // clicks match the drawn label. Its style is read from ContAnaManager.CalcElementDisplayCond
      // rather than from a parameter.
      bool isSelected = oElementSelector.IsFigureLabelSelected(oClickPoint, this.Coord2LabelLocationPoint, this.Coord2LabelStartPoint, this.Coord2LabelEndPoint,
        this.Label, (float)CheckEnumLineWidth.PenWidthPixel(base.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data),
        this.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont, this.DisplayCondArray.Leader.DisplayFlag);
      return isSelected;
    }

  }

  #region ProfileLineDefaultCond

  /// <summary>
  /// 形状線プロファイルのデフォルト値
  /// </summary>
  [Serializable]
  public class ProfileLineDefaultCond : ContAnaProcessDefaultCond
  {
    #region メンバ変数

    /// <summary>
    /// 要素の寸法線表示条件
    /// </summary>
    [NonSerialized]
    private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

    /// <summary>
    /// パラメータ
    /// </summary>
    [NonSerialized]
    private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
    #endregion メンバ変数

    #region プロパティ

    /// <summary>
    /// メンバ変数。
    /// 要素寸法線表示条件
    /// </summary>
    [XmlElement(ElementName = "DisplayCondArray")]
    public DisplayCondArray DisplayCondArray
    {
      // The setter replaces the whole display array object that Copy and CheckData later operate
      // on.
      get { return this.moDisplayCondArray; }
      set { this.moDisplayCondArray = value; }
    }

    /// <summary>
    /// パラメータ
    /// </summary>
    [XmlElement(ElementName = "ParameterList")]
    public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
    {
      // The getter exposes the same dictionary that ParameterList returns.
      get { return this.moParameterList; }
      set
      {
        // Incoming entries are copied into the existing objects by key rather than replacing the
        // dictionary. This keeps the ValueProfileLine created in the constructor in place, and
        // incoming keys are looked up, not added.
        foreach (E_ParameterType key in value.Keys)
        {
          this.moParameterList[key].Copy(value[key]);
        }
      }
    }

    /// <summary>
    /// パラメータ
    /// </summary>
    [XmlIgnore]
    public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
    {
      // This read-only override shares its dictionary with SerializeOnly_ParameterList.
      get { return this.moParameterList; }
    }
    #endregion プロパティ

    /// <summary>
    /// (0)コンストラクタ。
    /// </summary>
    public ProfileLineDefaultCond()
    {
      // By default the label, leader and calc points are shown, while the geometric element point
      // and figure are hidden.
      this.DisplayCondArray.ElementLabel.DisplayFlag = true;
      this.DisplayCondArray.Leader.DisplayFlag = true;
      this.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
      this.DisplayCondArray.GeometricFigure.DisplayFlag = false;
      this.DisplayCondArray.CalcPoint.DisplayFlag = true;

      // The default ProfileLine parameter starts with its dimension line visible.
      ValueProfileLine defaultParam = new ValueProfileLine();
      defaultParam.DimensionLineVisibled = true;
      this.moParameterList.Add(E_ParameterType.ProfileLine, defaultParam);
    }

    #region デフォルト保存・展開

    /// <summary>
    /// 数値データをコピーします。
    /// </summary>
    /// <param name="oContAnaProcessDefaultCond">複写オブジェクト</param>
    public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
    {
      // Base values are copied first, and the cast throws if the source is another type. The
      // display array and each parameter are then copied into this instance's existing objects.
      base.Copy(oContAnaProcessDefaultCond);
      ProfileLineDefaultCond profileLineDefaultCond = (ProfileLineDefaultCond)oContAnaProcessDefaultCond;
      // 「要素の表示条件」
      this.DisplayCondArray.Copy(profileLineDefaultCond.DisplayCondArray);

      foreach (E_ParameterType key in profileLineDefaultCond.ParameterList.Keys)
      {
        this.ParameterList[key].Copy(profileLineDefaultCond.ParameterList[key]);
      }
    }

    /// <summary>
    /// 玉虫色の挙動を防ぐ為、値のチェックを行う
    /// </summary>
    public override void CheckData()
    {
      // The base data is checked first, then the display array, then every parameter in the list.
      base.CheckData();
      // 表示条件
      this.DisplayCondArray.CheckData();
      // パラメータ
      foreach (KeyValuePair<E_ParameterType, ParameterValue> item in this.ParameterList)
      {
        item.Value.CheckData();
      }
    }

    #endregion デフォルト保存・展開

    /// <summary>
    /// 新規デフォルトデータクラスを生成する
    /// </summary>
    /// <returns>新規デフォルトデータクラス</returns>
    public static ProfileLineDefaultCond NewDefault()
    {
      // Callers get Default.Clone() cast back to this type. Values reach Default only through
      // SaveDefault.
      return (ProfileLineDefaultCond)Default.Clone();
    }

    /// <summary>
    /// デフォルト値を自身の値に更新して設定ファイルに保存する
    /// </summary>
    public override void SaveDefault()
    {
      // This copies this instance into the static Default. CalcProfileLine.SaveDefault ends by
      // calling this method on its filled clone.
      Default.Copy(this);
    }

    /// <summary>
    /// リソースキー上部文字列
    /// </summary>
    public override string ReskeyCondGroupName
    {
      // Supplies the resource key group name used for this condition group.
      get { return "Res_ProfileLine"; }
    }

    /// <summary>
    /// デフォルト値管理シングルトンインスタンス
    /// </summary>
    private static readonly ProfileLineDefaultCond Default = new ProfileLineDefaultCond();
  }

  #endregion

}
