/*
 * Measures the offset between two recalled point elements as an X delta and a Z delta. The first
 * and second selections are held in the calc-point buffer. Execute turns them into a Difference2d
 * and SetParameter writes end-minus-start X into PolarADiff and Z into PolarRDiff, optionally as
 * absolute values. The difference itself is persisted in coordinate system 1, and Coord2Difference
 * converts it to and from coordinate system 2 on each access. The constructor seeds conditions and
 * parameters from DifferenceARDefaultCond, and SaveDefault writes the current ones back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference
{
  /// <summary>
  /// 計測要素 - X-Z極座標処理結果(差分)
  /// </summary>
  [Serializable]
  public class CalcAxisDiffAR : CalcElement
  {
        

    /// <summary>
    /// This is the only stored copy of the difference, always kept in coordinate system 1.
    /// Coord1Difference and Coord2Difference are both views over it.
    /// </summary>
    private SerializableDifference2d moSerializableCoord1Difference = new SerializableDifference2d();

    /// <summary>
    /// No single geometric point represents this element, so null is returned.
    /// </summary>
    [XmlIgnore]
    public override IRPoint2d Coord1GeometricElementPoint => null;

    /// <summary>
    /// 差分情報(座標1)
    /// </summary>
    [XmlElement( ElementName = "SerializableCoord1Difference" )]
    public SerializableDifference2d SerializableCoord1Difference
    {
      get
      {
        return this.moSerializableCoord1Difference;
      }
      set
      {
        this.moSerializableCoord1Difference = value;
      }
    }

    [XmlIgnore]
    public IRDifference2d Coord1Difference
    {
      get
      {
        // Rebuilds the difference from the serializable holder on every read. The setter passes
        // the value to Copy on the existing holder instead of replacing the field.
        return this.SerializableCoord1Difference.Difference2d();
      }
      set
      {
        this.SerializableCoord1Difference.Copy( value );
      }
    }

    /// <summary>差分情報(座標2)</summary>
    [XmlIgnore]
    public IRDifference2d Coord2Difference
    {
      get
      {
        // Both endpoints are converted from coordinate system 1 to coordinate system 2 on each
        // read.
        Difference2d oDifference2d = new Difference2d(
          this.CoordinateC1toC2( this.Coord1Difference.StartPoint ),
          this.CoordinateC1toC2( this.Coord1Difference.EndPoint ) );
        return oDifference2d;
      }
      set
      {
        // Endpoints are converted back to coordinate system 1 before storing, which keeps the
        // stored form in that single system.
        this.Coord1Difference = new Difference2d(
          this.CoordinateC2toC1( value.StartPoint ),
          this.CoordinateC2toC1( value.EndPoint ) );
      }
    }

    public override ElementLabelNameCond.E_Type LabelType => ElementLabelNameCond.E_Type.CoordDiff;

    #region "計算条件"

    /// <summary>
    /// 差分-計算条件
    /// </summary>
    [NonSerialized]
    private DifferenceCalcCond moDifferenceARCalcCond = new DifferenceCalcCond();

    /// <summary>
    /// XML serialization reaches the condition through this property. The backing field is marked
    /// NonSerialized, which excludes it from binary serialization.
    /// </summary>
    [XmlElement( ElementName = "DifferenceARCalcCond" )]
    public DifferenceCalcCond DifferenceARCalcCond
    {
      get
      {
        return this.moDifferenceARCalcCond;
      }
      set
      {
        this.moDifferenceARCalcCond = value;
      }
    }

    #region "計算条件を作成"

    /// <summary>
    /// 計算条件を作成
    /// </summary>
    protected override void CalcCondTreeNode( CondTreeNode uRootNode )
    {
      // The property always builds a new delegate, so the node is added on every call here. The
      // check only matters if that property changes.
      CreateCondPanel oDiffCondPanel = this.DifferenceARCalcCondPanel;
      if( oDiffCondPanel != null ) {
        CondAsyncTreeNode oCondAsyncTreeNode = new CondAsyncTreeNode();
        oCondAsyncTreeNode.MakePanel = oDiffCondPanel;
        oCondAsyncTreeNode.ResKey = "Res_CalculationCond";
        uRootNode.Nodes.Add( oCondAsyncTreeNode );
      }
    }
    #endregion

    protected override DisplayCondArray ElementDisplayEnabled
    {
      get
      {
        // Every display flag is turned off for this element.
        return new DisplayCondArray( false, false, false, false, false );
      }
    }

    #region "計算条件パネル作成デリゲート"
    /// <summary>差分-計算条件パネルを作成</summary>
    protected CreateCondPanel DifferenceARCalcCondPanel => new CreateCondPanel( delegate ()
                                                                                {
                                                                                  // A new control is built each time the delegate
                                                                                  // runs, and it is initialised from the current
                                                                                  // condition object.
                                                                                  CtlDifferenceCalcCond ctl = new CtlDifferenceCalcCond();
                                                                                  ctl.InitData( this.DifferenceARCalcCond );
                                                                                  return ctl;
                                                                                } );
    #endregion
    #endregion

    #region "コードで定義した値、更新しない値"
    /// <summary>
    /// 差分 ※シリアライズしない
    /// </summary>
    public override E_ContAnaProcessType ProcessType => E_ContAnaProcessType.Difference;

    public override string ResKeyContAnaProcessName => "Res_CoordDiff";

    public override Icon Icon => moIcon;

    public override BaseContAnaProcess CreateContAnaProcess() => new CalcAxisDiffAR();

    public override bool HasCalcPointInput => true;

    /// <summary>
    /// Input comes from element recall rather than a form scope.
    /// </summary>
    public override InputTypeInfo InputTypeInfo => new InputTypeInfo( E_InputType.ElementRecall, false, false, false, false, true, false, false, false );

    public override bool IsFormAllSelect => false;

    public override bool EnabledReentry => false;

    public override bool IsDetail => false;

    public override bool DetailOnOff => false;
    #endregion

    #region "コンストラクタ"
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CalcAxisDiffAR()
    {
      #region "パラメータ、計算条件の初期化"

      // Each condition group is filled from the stored defaults. SaveDefault mirrors this same set
      // of groups in reverse.
      DifferenceARDefaultCond defaultCond = DifferenceARDefaultCond.NewDefault();

      this.RecalcCond.Copy( defaultCond.RecalcCond );
      this.ErrorBandCond.Copy( defaultCond.ErrorBandCond );
      this.DisplayCondFrmElementCond.Copy( defaultCond.DisplayCondFrmElementCond );
      this.DisplayCondArray.Copy( defaultCond.DisplayCondArray );

      this.DifferenceARCalcCond.Copy( defaultCond.DifferenceARCalcCond );

      // New parameter objects are created and filled through Copy, rather than inserting the
      // default object's own instances.
      ParameterValue oPolarADiff = new ValuePolarADiff();
      ParameterValue oPolarRDiff = new ValuePolarRDiff();

      oPolarADiff.Copy( defaultCond.ParameterList[ E_ParameterType.PolarADiff ] );
      oPolarRDiff.Copy( defaultCond.ParameterList[ E_ParameterType.PolarRDiff ] );

      // These are the only two parameters. SetParameter writes both, and SaveDefault looks up each
      // key of this list in the default's list.
      this.ParameterList.Add( E_ParameterType.PolarADiff, oPolarADiff );
      this.ParameterList.Add( E_ParameterType.PolarRDiff, oPolarRDiff );
      #endregion

      // The first pick must be a Point, and the only allowed pair is Point followed by Point.
      this.ElementList.Add( E_ElementRecallType.Point );
      this.AddCombinationList( E_ElementRecallType.Point, E_ElementRecallType.Point );
    }
    #endregion

    #region "入力点画面に追加"
    /// <summary>
    /// 入力点画面に追加
    /// </summary>
    public override void AddCalcPoint( CalcPointInputTypeResult obj )
    {
      // The buffer never grows past two entries, and a further pick replaces the second one. For
      // example, picks A, B, C leave A and C.
      if( 2 == this.CalcPointBuffer.Count ) {
        this.CalcPointBuffer.RemoveAt( 1 );
      }

      this.CalcPointBuffer.Add( obj );
    }
    #endregion

    #region "要素起動で選択可能な要素を判定"
    /// <summary>
    /// 要素起動で選択可能な要素を判定
    /// </summary>
    public override bool IsElementRecall( BaseContAnaProcess obj )
    {
      // For the first pick only ElementList is consulted. Unlike the Z point processes,
      // base.IsElementRecall is not called anywhere here.
      if( 0 == this.CalcPointBuffer.Count ) {
        return this.ElementList.Contains( obj.ElementRecallType );
      }

      // The element already chosen first cannot be chosen again as the second.
      if( obj.Equals( this.CalcPointBuffer[ 0 ].ProcessElement ) ) {
        return false;
      }

      // The pair key is built from the first pick's type and the candidate's type, in that order.
      return this.CombinationList.Contains( CreateKey( this.CalcPointBuffer[ 0 ].ElementRecallType, obj.ElementRecallType ) );
    }
    #endregion

    public override E_CalcResultAreaOutputType ResultOutputType => E_CalcResultAreaOutputType.RectPolar;

    /// <summary>入力点パネルの名称表示</summary>
    [XmlIgnore]
    public override List<string> CalcInfo => this.CalcPointBuffer.CalcPointInfo();

    public override bool IsChangeCalcCondMenu => true;

    public override bool IsDeleteCalcDataMenu => true;

    #region "計測結果表示有無"
    /// <summary>
    /// 計測結果表示有無
    /// </summary>
    public override bool VisibleBeforeCalcResult => false;
    #endregion

    #region "原点表示"
    /// <summary>
    /// 原点表示
    /// </summary>
    public override bool VisibleOrigin => false;
    #endregion

    #region "コピー"
    /// <summary>
    /// コピー
    /// </summary>
    /// <param name="oBaseContAnaProcess"></param>
    public override void Copy( BaseContAnaProcess oBaseContAnaProcess )
    {
      base.Copy( oBaseContAnaProcess );
      // The argument must be a CalcAxisDiffAR, otherwise the cast throws InvalidCastException.
      CalcAxisDiffAR oConvert = ( CalcAxisDiffAR ) oBaseContAnaProcess;

      this.DifferenceARCalcCond.Copy( oConvert.DifferenceARCalcCond );
      this.SerializableCoord1Difference.Copy( oConvert.SerializableCoord1Difference );
    }
    #endregion

    #region "チェックデータ"
    /// <summary>
    /// チェックデータ
    /// </summary>
    public override void CheckData()
    {
      // The base checks run before this class's own condition and stored difference are checked.
      base.CheckData();

      this.DifferenceARCalcCond.CheckData();
      this.SerializableCoord1Difference.CheckData();
    }
    #endregion

    #region "保存デフォルト"
    /// <summary>
    /// 保存デフォルト
    /// </summary>
    public override void SaveDefault()
    {
      base.SaveDefault();

      // A fresh default object is loaded, overwritten with this instance's settings, and saved
      // again.
      DifferenceARDefaultCond oDifferenceARDefaultCond = DifferenceARDefaultCond.NewDefault();
      oDifferenceARDefaultCond.RecalcCond.Copy( this.RecalcCond );
      oDifferenceARDefaultCond.ErrorBandCond.Copy( this.ErrorBandCond );
      oDifferenceARDefaultCond.DisplayCondFrmElementCond.Copy( this.DisplayCondFrmElementCond );
      oDifferenceARDefaultCond.DisplayCondArray.Copy( this.DisplayCondArray );

      oDifferenceARDefaultCond.DifferenceARCalcCond.Copy( this.DifferenceARCalcCond );

      // Each parameter is copied by key, so every key here must also exist in the default's
      // ParameterList.
      foreach( KeyValuePair<E_ParameterType, ParameterValue> oPair in this.ParameterList ) {
        oDifferenceARDefaultCond.ParameterList[ oPair.Key ].Copy( oPair.Value );
      }

      oDifferenceARDefaultCond.SaveDefault();
    }
    #endregion

    #region "前回実行時と計算条件が異なるか"
    /// <summary>
    /// 前回実行時と計算条件が異なるか
    /// </summary>
    /// <returns></returns>
    public override bool RecalcCondCheck( BaseContAnaProcess obj )
    {
      // Returns true as soon as either the base conditions or the difference condition differ from
      // the given process.
      if( base.RecalcCondCheck( obj ) ) {
        return true;
      }

      CalcAxisDiffAR oConvert = ( CalcAxisDiffAR ) obj;
      if( this.DifferenceARCalcCond.RecalcCondCheck( oConvert.DifferenceARCalcCond ) ) {
        return true;
      }

      return false;
    }
    #endregion



    #region "実行"

    #region "実行可能？"
    /// <summary>
    /// 実行可能？
    /// </summary>
    public override bool IsExecute
    {
      get
      {
        // Exactly two buffer entries are required, and AddCalcPoint keeps the count from exceeding
        // two.
        if( 2 == this.CalcPointBuffer.Count ) {
          return true;
        }

        return false;
      }
    }
    #endregion

    #region "実行する"
    /// <summary>
    /// 実行する
    /// </summary>
    protected override void Execute()
    {
      IRPointArray2d oPointArray = this.CalcPointBuffer.GetCalcPoint();

      Difference2d oDifference = null;
      // If the buffer yields only one point, start and end coincide, so both deltas come out as
      // zero.
      if( 1 == oPointArray.Length() ) {
        oDifference = new Difference2d( oPointArray[ 0 ], oPointArray[ 0 ] );
      } else {
        oDifference = new Difference2d( oPointArray[ 0 ], oPointArray[ 1 ] );
      }

      this.SetParameter( oDifference );
    }
    #endregion

    /// <summary>
    /// パラメータにセット
    /// </summary>
    /// <param name="oDifference"></param>
    public void SetParameter( IRDifference2d oDifference )
    {
      // The difference is stored first, converted into coordinate system 1 by the Coord2Difference
      // setter.
      this.Coord2Difference = oDifference;

      // Deltas are end minus start on the coordinates as passed in. With start X=1, Z=2 and end
      // X=4, Z=-1, x is 3 and z is -3. With the absolute flag set, both become 3.
      double x = oDifference.EndPoint.X - oDifference.StartPoint.X;
      double z = oDifference.EndPoint.Z - oDifference.StartPoint.Z;

      if( this.DifferenceARCalcCond.AbsoluteDisplayCond.AbsoluteFlag ) {
        this.ParameterList[ E_ParameterType.PolarADiff ].Actual = Math.Abs( x );
        this.ParameterList[ E_ParameterType.PolarRDiff ].Actual = Math.Abs( z );

      } else {
        this.ParameterList[ E_ParameterType.PolarADiff ].Actual = x;
        this.ParameterList[ E_ParameterType.PolarRDiff ].Actual = z;

      }

      // Dimension lines are built in coordinate system 1 from the converted endpoints and the axis
      // cosine of coordinate system 1.
      this.ParameterList[ E_ParameterType.PolarADiff ].DimensionLineDraw.DrawInfoCopy(
      new DimensionLineDrawing.DimensionLineDrawPolarX( this.CoordinateC2toC1( oDifference.StartPoint ),
          this.CoordinateC2toC1( oDifference.EndPoint ),
          this.Coord1XAxisCosine ) );

      this.ParameterList[ E_ParameterType.PolarRDiff ].DimensionLineDraw.DrawInfoCopy(
      new DimensionLineDrawing.DimensionLineDrawPolarZ( this.CoordinateC2toC1( oDifference.StartPoint ),
          this.CoordinateC2toC1( oDifference.EndPoint ),
          this.Coord1ZAxisCosine ) );
    }
    #endregion

    #region 共有情報
    #region "計測処理グループの名称取得"
    /// <summary>
    /// 計測処理グループの名称取得
    /// </summary>
    public override string ReskeyContAnaGroupName => "Res_CoordDiff";

    /// <summary>
    /// This process reports None as its own recall type.
    /// </summary>
    public override E_ElementRecallType ElementRecallType => E_ElementRecallType.None;

    public override string ExplanationResKey
    {
      get
      {
        // The prompt is chosen by CalcPointCount, asking for the first element until a point has
        // been recorded and for the second afterwards.
        if( 0 == this.CalcPointBuffer.CalcPointCount ) {
          return "Res_SelectFirstElement";
        } else {
          return "Res_SelectSecondElement";
        }

      }
    }

    /// <summary>
    /// ログID(情報)
    /// </summary>
    public override string InfoLogId => "I0119400";

    public override bool ProcessFormFixed => false;
    #endregion


    #endregion

    public override int HelpMapId => 1607060600;

    /// <summary>
    /// Loaded once from the embedded resource and shared by all instances through the Icon
    /// property.
    /// </summary>
    private static Icon moIcon = new Icon( typeof( CalcAxisDiffAR ), "CalcAxisDiffAR.ico" );
  }
}
