/*
 * Base for the ball screw over-pin and profile elements, which share the calculation. It collects
 * a left and a right form-scope selection, runs BallScrew_PointArray.CalcProfile over the form
 * points they span, and hands the result to four child elements in CalcElementList. Input follows
 * meOperationMode: First keeps one point, NextOperation switches to Second, and PreCalc in Second
 * calls the subclass Execute, which calls CalcExecute. The constructor builds the conditions and
 * children from defaults. Copy, CheckData, SaveDefault and RecalcCondCheck treat those conditions
 * together with the base ones.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewSampleCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.BallscrewAxisDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.BallscrewLeftContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.BallscrewRightContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.FileName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
  [Serializable()]
  public abstract class OverPinElement : CalcDictionaryElement
  {
    #region 公開固定值變數
    /// <summary>
    /// Precision passed to CalcProfile whenever ReadPrecisionData cannot get a value from the
    /// precision file.
    /// </summary>
    private const double BSCREWPRECISION_DEFAULT = 2;
    #endregion

    #region 內部變數

    /// <summary>
    /// Binary serialization skips these condition objects, which are written to XML through their
    /// XmlElement properties instead.
    /// </summary>
    [NonSerialized()]
    private OverPinCond moOverPinCond;

    [NonSerialized()]
    private BSCircleRadiusCond moBSCircleRadiusCond;

    /// <summary>
    /// Created inline, unlike the other two conditions, because the constructor copies defaults
    /// into this object rather than assigning a new one.
    /// </summary>
    [NonSerialized()]
    private BallscrewCalcCond moBallscrewCalcCond = new BallscrewCalcCond();

    /// <summary>
    /// Binary serialization keeps this field, but XML skips it because its property has XmlIgnore.
    /// AddCalcPoint, IsExecute, PreCalc, CalcPointUndo and ExplanationResKey all branch on it.
    /// </summary>
    private E_OperationMode meOperationMode;
    #endregion

    #region 公開屬性
    [XmlElement(ElementName = "OverPinCond")]
    public OverPinCond OverPinCond
    {
      get { return moOverPinCond; }
      set { moOverPinCond = value; }
    }

    [XmlElement(ElementName = "BSCircleRadiusCond")]
    public BSCircleRadiusCond BSCircleRadiusCond
    {
      get { return moBSCircleRadiusCond; }
      set { moBSCircleRadiusCond = value; }
    }

    /// <summary>
    /// 幾何要素の点(先頭の点）
    /// </summary>
    [XmlIgnore]
    public override Calc2d.Element.IRPoint2d Coord1GeometricElementPoint
    {
      // Null because this element exposes no single leading point; the contact points go to the
      // child elements in SetParameter.
      get { return null; }
    }

    [XmlIgnore]
    public E_OperationMode OperationMode
    {
      get { return meOperationMode; }
      set { meOperationMode = value; }
    }
    /// <summary>
    /// True only while the element is waiting for its first (left) selection.
    /// </summary>
    public override bool MultiOperation()
    {
      return meOperationMode == E_OperationMode.First;
    }

    [XmlElement(ElementName = "BallscrewCalcCond")]
    public BallscrewCalcCond BallscrewCalcCond
    {
      get { return moBallscrewCalcCond; }
      set { moBallscrewCalcCond = value; }
    }

    #endregion

    #region 解析共通条件
    /// <summary>
    /// The condition panel is not built here; the node gets a delegate that creates it when
    /// invoked.
    /// </summary>
    protected override void CalcCondTreeNode(CondTreeNode uRootNode)
    {
      CreateCondPanel uBallscrewCalcCondPanel = BallscrewCalcCondPanel;
      if (uBallscrewCalcCondPanel != null)
        uRootNode.Nodes.Add(
            new CondAsyncTreeNode() { MakePanel = uBallscrewCalcCondPanel, ResKey = "Res_CalculationCond" });
    }

    private CreateCondPanel BallscrewCalcCondPanel
    {
      get
      {
        // The lambda reads this.BallscrewCalcCond when it runs, so the control edits whatever
        // condition object the element holds at that time.
        return new CreateCondPanel(() =>
            {
              CtlBallscrewCalcCond uCtlBallscrewCalcCond = new CtlBallscrewCalcCond();
              uCtlBallscrewCalcCond.InitData(this.BallscrewCalcCond);
              return uCtlBallscrewCalcCond;
            });
      }
    }

    #endregion

    #region チェック処理
    /// <summary>
    /// Base checks run first, then the calculation, radius and over-pin conditions, in that order.
    /// </summary>
    public override void CheckData()
    {
      base.CheckData();

      this.BallscrewCalcCond.CheckData();
      this.BSCircleRadiusCond.CheckData();
      this.OverPinCond.CheckData();
    }

    #endregion

    #region コピー・デフォルト保存
    public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
    {
      base.Copy(oBaseContAnaProcess);

      // The cast throws InvalidCastException unless the source is also an OverPinElement; each
      // condition then copies from its counterpart.
      OverPinElement uOverPinElement = (OverPinElement)oBaseContAnaProcess;
      this.BallscrewCalcCond.Copy(uOverPinElement.BallscrewCalcCond);
      this.BSCircleRadiusCond.Copy(uOverPinElement.BSCircleRadiusCond);
      this.OverPinCond.Copy(uOverPinElement.OverPinCond);
    }

    public override void SaveDefault()
    {
      base.SaveDefault();

      // One BallscrewDefaultCond collects the shared display and recalculation conditions plus
      // every child's settings. The radius and over-pin conditions save their defaults separately
      // afterwards.
      BallscrewDefaultCond uDefaultCond = BallscrewDefaultCond.NewDefault();

      uDefaultCond.RecalcCond.Copy(this.RecalcCond);
      uDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
      uDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
      uDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
      uDefaultCond.BallscrewCalcCond.Copy(this.BallscrewCalcCond);

      foreach (E_ContAnaProcessType uContAnaProcessTypeKey in this.CalcElementList.Keys)
      {
        // Each key of this element's children is looked up in the default's CalcElementList, so
        // both lists must hold the same keys.
        uDefaultCond.CalcElementList[uContAnaProcessTypeKey].Copy(this.CalcElementList[uContAnaProcessTypeKey]);
      }

      uDefaultCond.SaveDefault();
      this.BSCircleRadiusCond.SaveDefault();
      this.OverPinCond.SaveDefault();
    }

    public override bool RecalcCondCheck(BaseContAnaProcess obj)
    {
      // True means a recalculation is needed: a base difference, a changed calculation condition,
      // or a sample circle radius that differs by Equals.
      if (base.RecalcCondCheck(obj))
        return true;

      OverPinElement uOverPinElement = (OverPinElement)obj;
      if (this.BallscrewCalcCond.RecalcCondCheck(uOverPinElement.BallscrewCalcCond))
        return true;
      if (!this.BSCircleRadiusCond.SampleCircleRadius.Equals(uOverPinElement.BSCircleRadiusCond.SampleCircleRadius))
        return true;

      return false;
    }

    #endregion

    #region コンストラクタ
    /// <summary>
    /// Order matters: the over-pin and radius conditions are created first, then the shared
    /// conditions take their defaults, then the four children are added and configured.
    /// </summary>
    protected OverPinElement()
      : base()
    {
      //----------------------------------------
      // 条件初期化
      //----------------------------------------
      OverPinCond uOverPinCond = OverPinCond.NewDefault();
      this.OverPinCond = uOverPinCond;

      BSCircleRadiusCond uBSCircleRadiusCond = BSCircleRadiusCond.NewDefault();
      this.BSCircleRadiusCond = uBSCircleRadiusCond;

      //----------------------------------------
      // 解析要素リスト初期化
      //----------------------------------------
      BallscrewDefaultCond uDefaultCond = BallscrewDefaultCond.NewDefault();

      // These copy into existing objects rather than replacing them, so each target must already
      // exist when the constructor reaches this point.
      this.RecalcCond.Copy(uDefaultCond.RecalcCond);
      this.ErrorBandCond.Copy(uDefaultCond.ErrorBandCond);
      this.DisplayCondFrmElementCond.Copy(uDefaultCond.DisplayCondFrmElementCond);
      this.DisplayCondArray.Copy(uDefaultCond.DisplayCondArray);
      this.BallscrewCalcCond.Copy(uDefaultCond.BallscrewCalcCond);

      // SetParameter reaches each child by these four keys and casts it to PointElement,
      // DifferenceElement or CircleElement, so each key must keep a child of the matching type.
      this.CalcElementList.Add(E_ContAnaProcessType.LeftContactPoint,
                               new CalcBallscrewLeftContactPoint());
      this.CalcElementList.Add(E_ContAnaProcessType.RightContactPoint,
                               new CalcBallscrewRightContactPoint());
      this.CalcElementList.Add(E_ContAnaProcessType.Difference,
                               new CalcBallscrewAxisDiff());
      this.CalcElementList.Add(E_ContAnaProcessType.SampleCircle,
                               new CalcBallscrewSampleCircle());



      // Defaults are copied only after all four children exist. ParentProcess links each child
      // back to this element.
      foreach (E_ContAnaProcessType uContAnaProcessTypeKey in this.CalcElementList.Keys)
      {
        this.CalcElementList[uContAnaProcessTypeKey].Copy(uDefaultCond.CalcElementList[uContAnaProcessTypeKey]);

        this.CalcElementList[uContAnaProcessTypeKey].ParentProcess = this;
      }
    }
    #endregion

    #region 解析
    /// <summary>
    /// 解析要素にパラメータを代入する
    /// </summary>
    /// <param name="oBallScrewProfile">解析結果</param>
    /// <param name="oCoord2dInfo">座標変換情報（解析途中変更用）</param>
    public void SetParameter(Calc2d.BallScrew.BallScrewProfile oBallScrewProfile, IRCoord2dInfo oCoord2dInfo, bool tInclinationFlag)
    {
      // The absolute display flag is pushed to the Difference child on every call, so that child
      // always follows this element's setting. After that, each child receives its part of the
      // profile: the contact points with their angles and the sample circle centre, the difference
      // with the frame, and the fitted circle.
      if (this.BallscrewCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.DifferenceElement)
        this.CalcElementList[E_ContAnaProcessType.Difference]).DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag = true;
      else
        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.DifferenceElement)
        this.CalcElementList[E_ContAnaProcessType.Difference]).DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag = false;

      // With inclination correction both contact points also get the frame vector. The flag is
      // true for the left point and false for the right. Without correction they get only the
      // point, angle and circle centre.
      if (tInclinationFlag)
      {
        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PointElement)
        this.CalcElementList[E_ContAnaProcessType.LeftContactPoint]).SetParameter(oBallScrewProfile.LeftContactPoint,
                                                                                   oBallScrewProfile.LeftContactAngle,
                                                                                   oBallScrewProfile.SampleCircle.CenterPoint,
            /*傾斜補正*/ true,
                                                                                   oCoord2dInfo.Vector);

        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PointElement)
        this.CalcElementList[E_ContAnaProcessType.RightContactPoint]).SetParameter(oBallScrewProfile.RightContactPoint,
                                                                                   oBallScrewProfile.RightContactAngle,
                                                                                   oBallScrewProfile.SampleCircle.CenterPoint,
            /*傾斜補正*/ false,
                                                                                   oCoord2dInfo.Vector);
      }
      else
      {
        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PointElement)
        this.CalcElementList[E_ContAnaProcessType.LeftContactPoint]).SetParameter(oBallScrewProfile.LeftContactPoint,
                                                                                   oBallScrewProfile.LeftContactAngle,
                                                                                   oBallScrewProfile.SampleCircle.CenterPoint);

        ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PointElement)
        this.CalcElementList[E_ContAnaProcessType.RightContactPoint]).SetParameter(oBallScrewProfile.RightContactPoint,
                                                                                   oBallScrewProfile.RightContactAngle,
                                                                                   oBallScrewProfile.SampleCircle.CenterPoint);
      }

      ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.DifferenceElement)
      this.CalcElementList[E_ContAnaProcessType.Difference]).SetParameter(oBallScrewProfile.Difference,
                                                                           oCoord2dInfo);

      ((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.CircleElement)
      this.CalcElementList[E_ContAnaProcessType.SampleCircle]).SetParameter(oBallScrewProfile.SampleCircle);
    }
    #endregion

    #region 解析要素共通

    public override E_ElementRecallType ElementRecallType
    {
      get { return E_ElementRecallType.None; }
    }

    /// <summary>
    /// Only the last flag, navigation drawing, is enabled; analysis, result, result-difference and
    /// extended-tolerance display stay off.
    /// </summary>
    protected override DisplayCondArray ElementDisplayEnabled
    {
      get { return new DisplayCondArray(
              // 解析表示条件
              false,
              // 結果表示条件
              false,
              // 結果差分表示条件
              false,
              // 拡張公差表示条件
              false,
              // ナビゲーション描画系条件
              true); }
    }

    public override bool HasCalcPointInput
    {
      get { return true; }
    }

    /// <summary>
    /// Input is a form scope; CalcExecute depends on this when it reads each buffered entry as
    /// IFormScopeResult.
    /// </summary>
    public override InputTypeInfo InputTypeInfo
    {
      get { return new InputTypeInfo(E_InputType.FormScope,
          false,
          true,
          false,
          false,
          false); }
    }
    public override bool IsFormAllSelect
    {
      get { return false; }
    }

    public override bool EnabledReentry
    {
      get { return false; }
    }

    public override bool VisibleBeforeCalcResult
    {
      get { return false; }
    }

    public override bool VisibleOrigin
    {
      get { return false; }
    }


    /// <summary>
    /// Recall is disabled for every element passed in, matching ElementRecallType None.
    /// </summary>
    public override bool IsElementRecall(BaseContAnaProcess obj)
    {
      return false;
    }

    #region 計算ポイント入力

    public override E_CalcResultAreaOutputType ResultOutputType
    {
      get { return E_CalcResultAreaOutputType.RectPolar; }
    }

    public override bool IsChangeCalcCondMenu
    {
      get { return true; }
    }

    public override bool IsDeleteCalcDataMenu
    {
      get { return true; }
    }

    /// <summary>
    /// 計算ポイントを追加する
    /// </summary>
    /// <param name="obj"></param>
    public override void AddCalcPoint(CalcPointInputTypeResult obj)
    {
      // Replacing instead of appending keeps the buffer at one entry in First mode and at most two
      // in Second. In First, [A] plus B gives [B]. In Second, [A,B] plus C gives [A,C], and [A]
      // plus C also gives [A,C].
      switch (this.OperationMode)
      {
        case E_OperationMode.First:
          if (this.CalcPointBuffer.Count != 0)
            this.CalcPointBuffer.RemoveAt(0);
          break;
        case E_OperationMode.Second:
          if (this.CalcPointBuffer.Count == 2)
            this.CalcPointBuffer.RemoveAt(1);
          break;
      }

      this.CalcPointBuffer.Add(obj);
    }

    public override void PreCalc()
    {
      // Only the second step calculates. Execute is the subclass override, which calls CalcExecute
      // and translates calculation errors into message codes.
      if (this.OperationMode == E_OperationMode.Second)
        Execute();
    }


    /// <summary>
    /// 直接呼び出せるか
    /// </summary>
    public override bool IsExecute
    {
      get
      {
        // Readiness matches the buffer sizes AddCalcPoint keeps: exactly one point in First mode
        // and exactly two otherwise.
        if (this.meOperationMode == E_OperationMode.First)
          return this.CalcPointBuffer.Count == 1;
        return this.CalcPointBuffer.Count == 2;
      }
    }

    public override void NextOperation()
    {
      // After this, AddCalcPoint keeps the first point and ExplanationResKey asks for the right
      // element.
      OperationMode = E_OperationMode.Second;
    }


    public void CalcExecute()
    {
      // Two copies are taken so that each can be cut to one entry without changing
      // CalcPointBuffer. The code expects the left selection at index 0 and the right at index 1.
      CalcPointBuffer tLeftPointBuffer = new CalcPointBuffer(this);
      CalcPointBuffer tRightPointBuffer = new CalcPointBuffer(this);
      tLeftPointBuffer.Copy(this.CalcPointBuffer);
      tRightPointBuffer.Copy(this.CalcPointBuffer);

      tLeftPointBuffer.RemoveAt(1);
      tRightPointBuffer.RemoveAt(0);

      //---
      //座標変換情報（解析で変更される）
      Coord2dInfo tCoord2dInfo;
      // With inclination the frame is computed from both selections. Otherwise it is an untilted
      // frame at origin (0,0) with x direction (1,0).
      if (this.OverPinCond.InclinationFlag)
      {
        //状態座標情報作成（解析途中変更用）
        tCoord2dInfo = Brasanor.Selrazo.Calc2d.BallScrew.BallScrew_PointArray.CalcCoordInclination(tLeftPointBuffer.GetCalcPoint(),
                                                                                                tRightPointBuffer.GetCalcPoint());
      }
      else
      {
        tCoord2dInfo = new Coord2dInfo(new Point2d(0, 0), new Vector2d(1, 0));
      }

      //---
      //データ範囲
      Calc2d.Calc.Common.MaxMinAve.MaxMinAverage uMaxMinAverage = new Calc2d.Calc.Common.MaxMinAve.MaxMinAverage();
      // The start and end index of each selection's scope go into one MaxMinAverage, which then
      // bounds the points that are analysed.
      IFormScopeResult tFormScopeResult = tLeftPointBuffer.CalcPointList[0] as IFormScopeResult;
      uMaxMinAverage.SetData(tFormScopeResult.StartIndex);
      uMaxMinAverage.SetData(tFormScopeResult.EndIndex);

      tFormScopeResult = tRightPointBuffer.CalcPointList[0] as IFormScopeResult;
      uMaxMinAverage.SetData(tFormScopeResult.StartIndex);
      uMaxMinAverage.SetData(tFormScopeResult.EndIndex);

      //---
      //点列作成
      Calc2d.Element.PointArray2dMaker uPointArray2dMaker = new Calc2d.Element.PointArray2dMaker();

      // The range runs from Min() to Max() of the four indices, so the points between the two
      // flanks are included. For example, scopes 100–180 and 250–330 give the range 100 to 330 of
      // this element's form data.
      uPointArray2dMaker.Add(
          ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList,
          (int)uMaxMinAverage.Min(),
          (int)uMaxMinAverage.Max());

      // ボールスクリュー解析精度
      double tBScrewPrecision = ReadPrecisionData();

      //---
      //ボールスクリューの解析
      Calc2d.BallScrew.BallScrewProfile oBallScrewProfile =
          Brasanor.Selrazo.Calc2d.BallScrew.BallScrew_PointArray.CalcProfile(tLeftPointBuffer.GetCalcPoint(),
                                                                          tRightPointBuffer.GetCalcPoint(),
                                                                          uPointArray2dMaker.PointsArray(),
                                                                          tCoord2dInfo,
                                                                          this.BSCircleRadiusCond.SampleCircleRadius,
                                                                          tBScrewPrecision);

      //---
      //要素作成
      SetParameter(oBallScrewProfile, tCoord2dInfo, this.OverPinCond.InclinationFlag);
    }

    /// <summary>
    /// ボールスクリュー精度データ読込
    /// </summary>
    /// <returns></returns>
    [Browsable(false)]
    private double ReadPrecisionData()
    {

      // The precision file is read again on every calculation, and only its first line is used.
      // Any exception, such as a missing file or an unparsable line, is swallowed and leaves the
      // default of 2.
      double tBScrewPrecision = BSCREWPRECISION_DEFAULT;

      try
      {
        string tPrecisionData = "";

        using (StreamReader uStreamReader = new StreamReader(SystemFileName.ContAnaBScrewPrecision(),
            System.Text.Encoding.ASCII))
        {
          //--
          // 1行目：解析精度
          tPrecisionData = uStreamReader.ReadLine();
          // ReadLine gives null only for an empty file; a blank first line still goes to
          // double.Parse, and its exception is caught above.
          if (tPrecisionData != null)
            tBScrewPrecision =
                double.Parse(tPrecisionData, DecimalSeparator.DefaultNumberFormat);
        }
      }
      catch (Exception)
      {
        // 何も行わないcatch
      }

      return tBScrewPrecision;
    }

    #endregion

    public override string ExplanationResKey
    {
      get
      {

        // Asks for the left selection only in First mode and for the right one in every other
        // mode.
        if (this.meOperationMode == E_OperationMode.First)
          return "Res_InputLeftElement";

        return "Res_InputRightElement";
      }
    }

    /// <summary>
    /// 解析条件表示用
    /// </summary>
    protected override CtlConditionview ConditionviewPanel
    {
      get
      {
        // A new view is built on each access, showing the current over-pin and radius conditions.
        CtlOverPinCondView uCtlOverPinCondView = new CtlOverPinCondView();
        uCtlOverPinCondView.InitData(this.OverPinCond, this.BSCircleRadiusCond);
        return uCtlOverPinCondView;
      }
    }

    public override void CalcPointUndo()
    {
      // In First mode undo only affects the buffer. In Second mode, if CalcPointBuffer.Undo leaves
      // it empty, the preview is hidden and input returns to First to ask for the left selection
      // again.
      switch (this.OperationMode)
      {
        case E_OperationMode.First:
          CalcPointBuffer.Undo();
          break;
        case E_OperationMode.Second:
          CalcPointBuffer.Undo();
          if (CalcPointBuffer.Count == 0)
          {
            PreviewVisibled = false;
            OperationMode = E_OperationMode.First;
          }
          break;
      }

    }

    #endregion

    #region オプションプロセスか

    public override bool ProcessFormFixed
    {
      get { return true; }
    }

    #endregion

  }
}
