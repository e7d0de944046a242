/*
 * Fits a circle to the calculation points of a two-surface form and fills the circle parameters
 * from that fit. It can also find an arc end point on the form's point list, and it hands the form
 * data on for transfer. The circle and arc end point are stored in the Coord1 frame as
 * serializable fields. Their Coord2 views are converted through BelongFormCoordinateInfo on every
 * read and write. A run must go in order: AddCalcPoint fills the one-entry buffer, Execute checks
 * the transfer, gets point indices and fits the circle. Only then can the arc search use the
 * fitted center and radius, before link IDs are set and the translation is made. PreCalc repeats
 * the check, index and fit steps without the arc search or translation. It also throws E0000218
 * when not recalculating and DocumentLinkKey is not -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Calc.Circle;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using CalcPolarPoint = Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPolarPoint;
using Circle = Brasanor.Selrazo.Calc2d.Calc.Circle.Circle;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.CircleDualCalc
{
    /// <summary>
    /// 円計算（元データ：サーフェイスデータ２面）
    /// </summary>
    [global::System.Serializable]
    public class CalcCircleDualSurfData : DualSurfDataCalcElement
    {
        #region プロパティ
        #region コピー対象外
        /// <summary>
        /// Serialized arc end point, kept in the Coord1 frame; Coord2ArcEndPoint and Draw read it
        /// only through conversion.
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1ArcEndPoint")]
        public SerializablePoint2d SerializableCoord1ArcEndPoint
        {
            get
            {
                return this.moSerializableCoord1ArcEndPoint;
            }
            set
            {
                this.moSerializableCoord1ArcEndPoint = value;
            }
        }

        /// <summary>
        /// Coord1系の弓形の始点
        /// </summary>   
        private IRPoint2d Coord1ArcEndPoint
        {
            get
            {
                // Builds the point from the serializable field on each read, so callers get the
                // stored Coord1 value and not the field object.
                return this.SerializableCoord1ArcEndPoint.Point2d();
            }
            set
            {
                // Writes through the serializable field, which is the object the XML element name
                // maps to.
                this.SerializableCoord1ArcEndPoint.Copy(value);
            }
        }

        /// <summary>
        /// Coord2系の弓形の始点
        /// </summary>
        private IRPoint2d Coord2ArcEndPoint
        {
            get
            {
                // Converts from Coord1 to Coord2 on every read, so the result depends on the
                // current BelongFormCoordinateInfo as well as the stored point.
                return PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.BelongFormCoordinateInfo, this.Coord1ArcEndPoint);
            }
            set
            {
                // Values given in Coord2 are converted back to Coord1 before storage, so the
                // serialized field always holds the Coord1 form.
                this.Coord1ArcEndPoint = PointArrayData.PointArray_PointArray.CalcCreateC2toC1(this.BelongFormCoordinateInfo, value);
            }
        }
        #endregion

        /// <summary>
        /// 円（サーフェイスデータ）条件設定
        /// </summary>
        [XmlElement(ElementName = "DualSurfDataCond")]
        public DualSurfDataCond DualSurfDataCond
        {
            get
            {
                return this.moDualSurfDataCond;
            }
            set
            {
                this.moDualSurfDataCond = value;
            }
        }

        /// <summary>
        /// データチェック（計算結果・Imesからのインポート用）
        /// </summary>
        public override void CheckData()
        {
            // Base data is checked first, then the condition, then the stored circle; the arc end
            // point field is not checked here.
            base.CheckData();

            // コピー対象クラス
            this.DualSurfDataCond.CheckData();

            // コピー対象外クラス
            this.SerializableCoord1Circle.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー対象の計算要素のプロセスクラス</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base copy runs before the cast; the cast throws InvalidCastException if the
            // source is not a CalcCircleDualSurfData, after base fields have already been copied.
            base.Copy(oBaseContAnaProcess);

            // コピー対象クラス
            CalcCircleDualSurfData oTargetCalcContAnaProcess = (CalcCircleDualSurfData)oBaseContAnaProcess;

            // 図形
            this.SerializableCoord1Circle.Copy(oTargetCalcContAnaProcess.SerializableCoord1Circle);

            // サーフェイス条件設定
            this.DualSurfDataCond.Copy(oTargetCalcContAnaProcess.DualSurfDataCond);

            // 弓形の始点
            this.SerializableCoord1ArcEndPoint.Copy(oTargetCalcContAnaProcess.SerializableCoord1ArcEndPoint);
        }

        /// <summary>
        /// 円計算（サーフェイスデータ）計算パラメータの出荷時の既定値を保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // サーフェイスデータ計算条件設定
            this.DualSurfDataCond.SaveDefault();

            /* +++++円計算（サーフェイスデータ） 計算パラメータ設定出荷時の既定値設定+++++　*/
            // 円（サーフェイスデータ）計算結果 計算パラメータの出荷時の既定値を生成
            DualSurfDataDefaultCond oCircleParamDefaultCond = DualSurfDataDefaultCond.NewDefault();
            // 条件の変換
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParam in this.ParameterList)
            {
                // Copies each parameter by key into CircleParameterList, so that list must hold
                // every key present in ParameterList, or the indexer lookup fails.
                oCircleParamDefaultCond.CircleParameterList[oParam.Key].Copy(oParam.Value);
            }

            // 「計算パラメータ」の出荷時の既定値を保存
            oCircleParamDefaultCond.SaveDefault();
        }
        #endregion


        #region メンバ変数
        /// <summary>
        /// 弓形の始点
        /// </summary>
        private SerializablePoint2d moSerializableCoord1ArcEndPoint = new SerializablePoint2d();

        /// <summary>
        /// 円（サーフェイスデータ）条件設定
        /// </summary>
        private DualSurfDataCond moDualSurfDataCond = DualSurfDataCond.NewDefault();

        /// <summary>
        /// 図形（Coord1系のCircle）
        /// </summary>
        private SerializableCircle2d moSerializableCoord1Circle = new SerializableCircle2d();
        #endregion

        #region インスタンス
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCircleDualSurfData()
            : base()
        {
            /*----初期化--*/
            // 円（サーフェイスデータ）計算結果 計算パラメータの出荷時の既定値を生成
            DualSurfDataDefaultCond oCircleParamDefaultCond = DualSurfDataDefaultCond.NewDefault();

            // 「X」を追加
            ParameterValue oParamX = new ValueX();
            // Each value object is new and then filled from the factory default, so this instance
            // does not share parameter objects with the default condition.
            oParamX.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.X]);
            // 「Z」を追加
            ParameterValue oParamZ = new ValueZ();
            oParamZ.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.Z]);
            // 「直径」を追加
            ParameterValue oParamDiameter = new ValueDiameter();
            oParamDiameter.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.Diameter]);
            // 「半径」を追加
            ParameterValue oParamR = new ValueRadius();
            oParamR.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.Radius]);
            // 「真円度」を追加
            ParameterValue oParamRound = new ValueRoundness();
            oParamRound.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.Roundness]);
            // 「最大半径」を追加
            ParameterValue oParamMaxR = new ValueMaxRadius();
            oParamMaxR.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.MaxRadius]);
            // 「最小半径」を追加
            ParameterValue oParamMinR = new ValueMinRadius();
            oParamMinR.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.MinRadius]);
            // 「標準偏差」を追加
            ParameterValue oParamD = new ValueStandardDeviation();
            oParamD.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.StandardDeviation]);
            // 「A」を追加
            ParameterValue oParamA = new ValueA();
            oParamA.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.A]);
            // 「R」を追加
            ParameterValue oParamCenterRadius = new ValueR();
            oParamCenterRadius.Copy(oCircleParamDefaultCond.ParameterList[E_ParameterType.R]);

            // These ten keys are the ones CalcElement writes Actual values and dimension lines to;
            // a key left out here would make those lookups fail.
            this.ParameterList.Add(E_ParameterType.X, oParamX);
            this.ParameterList.Add(E_ParameterType.Z, oParamZ);
            this.ParameterList.Add(E_ParameterType.Diameter, oParamDiameter);
            this.ParameterList.Add(E_ParameterType.Radius, oParamR);
            this.ParameterList.Add(E_ParameterType.Roundness, oParamRound);
            this.ParameterList.Add(E_ParameterType.MaxRadius, oParamMaxR);
            this.ParameterList.Add(E_ParameterType.MinRadius, oParamMinR);
            this.ParameterList.Add(E_ParameterType.StandardDeviation, oParamD);
            this.ParameterList.Add(E_ParameterType.A, oParamA);
            this.ParameterList.Add(E_ParameterType.R, oParamCenterRadius);

        }
        #endregion

        #region 規定クラスの抽象プロパティ

        /// <summary>
        /// サーフェイス(円)データ変換の実行
        /// </summary>
        public override void Init()
        {
            // Delegates to the base Init with this element's own surface data condition.
            this.Init(this.DualSurfDataCond);
        }

        /// <summary>
        /// 計算要素タイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.CircleDualSurfDataTransfer;
            }
        }

        /// <summary>
        /// 計算要素の名前
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_CircleDualSurfData";
            }
        }

        /// <summary>
        /// プロセスメニューに表示するアイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                // Returns the static icon, loaded once from the embedded resource and shared by
                // every instance.
                return moIcon;
            }
        }

        /// <summary>
        /// 空の計算要素プロセスを生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance carrying constructor defaults, not a copy of this one; Copy
            // is what transfers state.
            return new CalcCircleDualSurfData();
        }
        #endregion


        #region ノードを作成。情報を設定
        /// <summary>
        /// ノードをツリーに追加し、情報を設定
        /// </summary>
        /// <param name="uRootNode">親ノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // Reading CalcCondPanel builds a new factory delegate each time; the panel itself is
            // only built later when that delegate runs.
            CreateCondPanel oNewCalcCondPanel = this.CalcCondPanel;

            if (oNewCalcCondPanel != null)
            {
                // The tree node keeps the factory in MakePanel, so the panel is created when the
                // node asks for it, not when the tree is built.
                CondAsyncTreeNode oCalcCondTreeNode = new CondAsyncTreeNode();
                oCalcCondTreeNode.MakePanel = oNewCalcCondPanel;
                oCalcCondTreeNode.ResKey = "Res_CalculationCond";

                uRootNode.Nodes.Add(oCalcCondTreeNode);
            }
        }

        /// <summary>
        /// 円(サーフェイスデータ)の計算条件
        /// </summary>
        private CreateCondPanel CalcCondPanel
        {
            get
            {
                // The lambda captures this, so DualSurfDataCond and SurfMeasData are read when the
                // panel is made, not when this property is read.
                return new CreateCondPanel(() =>
                {
                    // 計算条件設定パネルを作成
                    CalcDualSurfDataCondPanel oNewControl = new CalcDualSurfDataCondPanel();
                    // パネルの初期化
                    oNewControl.InitData(this.DualSurfDataCond, this.SurfMeasData(), true);
                    // タブストップの設定
                    oNewControl.TabStop = false;
                    // 設定情報を反映
                    return oNewControl;
                });
            }
        }
        #endregion

        #region 計算点指定（2点タッチ）
        /// <summary>
        /// 計算点入力を実施
        /// </summary>
        /// <value>計算点入力を実施</value>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, false, false, false); }
        }

        /// <summary>
        /// フォーム全スコープの有無
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 再入力可
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算点入力前の要素結果表示の表示可能の有無
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        /// <summary>
        /// 原点データ表示可能有無
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        /// <summary>
        /// 計算点追加
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //計算点は一度に一つのみ追加可
            CalcPointBuffer.Clear();
            // The buffer is cleared first, so it holds only the latest input and
            // MeasureCalcPointBuffer index 0 is always that input.
            this.CalcPointBuffer.Add(obj);
            // UseCalcScope follows the type of the latest input: true for an IFormPointResult,
            // false for any other result type.
            if (obj is IFormPointResult)
                this.DualSurfDataCond.UseCalcScope = true;
            else this.DualSurfDataCond.UseCalcScope = false;
        }
        /// <summary>
        /// 実行命令判定
        /// </summary>
        public override bool IsExecute
        {
            // True once any point is in the buffer; after AddCalcPoint this is one entry.
            get { return !(this.CalcPointBuffer.CalcPointList.Count == 0); }
        }

        #endregion

        #region プレビュー

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            base.Preview(oResultDrawControl, eLayer);
            // Preview draws in fixed red, width 1 and dashed style. DrawGeometricFigureElement
            // instead takes its color and line style from the display condition.
            if (this.Coord2Circle != null)
            {
                // プレビュー用の描画のため、指定した座標系の表示色で描画
                oResultDrawControl.DrawFigureCircle
                (
                    eLayer, //指定レイヤ
                this.Coord2Circle.CenterPoint,
                this.Coord2Circle.Radius,
                    Color.Red,  //色
                    1,  // 線幅
                    System.Drawing.Drawing2D.DashStyle.Dash
                );// 線種
            }
        }
        #endregion

        #region プロセス実行
        /// <summary>
        /// 実行
        /// </summary>
        protected override void Execute()
        {
            // The transfer check runs before indices, fit and arc search. CalcElement must precede
            // GetArcEndPoint because the search uses the fitted Coord2 center and radius. The
            // translation comes last, after link IDs are set.
            this.CheckEnableContDataTrans(FormNumber, "E0115613");

            // 計算点インデックス取得
            this.GetCalcPointIndex(this.DualSurfDataCond);

            // 要素算出
            this.CalcElement();

            // 弓形の始点取得
            if (this.DualSurfDataCond.UseArc) this.GetArcEndPoint();

            // linkIDの反映
            SetIConnectDualContAnaData(this.DualSurfDataCond);

            // 実行命令
            this.MakeTranslateFormData();
        }

        /// <summary>
        /// 事前にエラー検出処理開始
        /// </summary>
        public override void PreCalc()
        {
            //Make FormData Cond の有効化チェック
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();
            // データ転送OK模擬処理
            this.CheckEnableContDataTrans(this.FormNumber, "E0115613");

            // 再計算状態でない、かつ、LinkKeyが-1でない場合はエラー
            if (!ContAnaManager.IsRecalculation && ContAnaManager.DocumentLinkKey != -1)
                throw new TimsErrorException("E0000218");

            // 計算点インデックス取得
            this.GetCalcPointIndex(this.DualSurfDataCond);

            // 要素算出
            this.CalcElement();
        }

        #endregion

        #region 実行命令

        /// <summary>
        /// フォームデータの変換
        /// </summary>
        /// <returns></returns>
        protected override IFormDataTranslate NewFormDataTranslate()
        {
            // The dual-circle translator comes from the XYZ entry of the analysis system table,
            // whatever the form's own system is.
            return SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.XYZ).NewFormDataTranslateDualCircle();
        }
        #endregion

        #region 説明文

        /// <summary>
        /// 計算点指示説明文（LoaderPC用説明文）
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// 入力中ログ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0115630"; }
        }

        /// <summary>
        /// プロセス実行化のフォーム境界固定の有無
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }
        #endregion
        #region 再帰比較

        public override bool IsChangeCalcCondMenu { get { return true; } }
        public override bool IsDeleteCalcDataMenu { get { return true; } }
        /// <summary>
        /// 再帰比較
        /// </summary>
        /// <param name="obj"></param>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // 基本クラスの比較処理
            if (base.RecalcCondCheck(obj))
                return true;

            // 型変換
            CalcCircleDualSurfData oOtherCalcCircleSurfData = (CalcCircleDualSurfData)obj;

            // サーフェイス条件設定
            if (this.DualSurfDataCond.RecalcCondCheck(oOtherCalcCircleSurfData.DualSurfDataCond))
                return true;

            // 一致
            return false;
        }

        #endregion
        /// <summary>
        /// 出力項目表示
        /// </summary>
        /// <returns>結果の表示件数</returns>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // 弓形始点も表示
                return
                    new DisplayCondArray(
                        true, // 出力項目
                        true, // 寸法表示
                        false,  // 基準値表示
                        true, // 弓形始点
                        true // 計算点の表示非表示
                    );
            }
        }
        /// <summary>
        /// 計算要素の図形結果と計算点等を描画(プレビュー表示も含む)
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {

            // Base drawing comes first, so the arc end marker is drawn over the element result.
            base.Draw(obj, eLayer, oCalcElementDisplayCond);
            // 弓形始点
            if (this.DisplayCondArray.CalcPoint.DisplayFlag && this.DualSurfDataCond.UseArc)
            {
                // The marker is drawn only when calc-point display is on and UseArc is set, at the
                // Coord2 conversion of the stored Coord1 point.
                obj.DrawCalcPoint(eLayer, this.Coord2ArcEndPoint, E_DotType.TenPointCross, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
            }
        }
        /// <summary>
        /// 幾何図形要素描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="oColor"></param>
        protected override void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // 中心点
            obj.DrawFigurePoint(eLayer, this.Coord2Circle.CenterPoint, oColor, (float)(this.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle.PointSize));
            // 円
            ContAnaLineStyle oLineStyle = this.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;
            // Unlike Preview, color comes from the caller and width and line type from the
            // manager's geometric figure style.
            obj.DrawFigureCircle(
                eLayer //指定レイヤ
            , this.Coord2Circle.CenterPoint
            , this.Coord2Circle.Radius
            , oColor              //線色
            , CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data) //線幅
            , oLineStyle.LineType);//線種
        }
        public override bool IsFrameResultVisible
        {
            get
            {
                return true;
            }
        }
        #region Help
        /// <summary>
        /// HelpMapファイル対応ID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607150400; }
        }
        #endregion
        /// <summary>
        /// 計算結果の条件設定パネルクラス
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // Each read creates a new condition view control, filled from the current
                // condition and surface data and marked as already created with true.
                CtlDualSurfDataConditionview oCondCtl = new CtlDualSurfDataConditionview();
                //パネルの初期化
                oCondCtl.InitData(
                    this.DualSurfDataCond,
                    this.SurfMeasData()
                    ,true //作成時済みの場合はtrue
                    );

                return oCondCtl;
            }
        }

        #region プロパティ
        #region コピー対象外
        /// <summary>
        /// Coord1系のCircle
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1Circle")]
        public SerializableCircle2d SerializableCoord1Circle
        {
            get
            {
                return this.moSerializableCoord1Circle;
            }
            set
            {
                this.moSerializableCoord1Circle = value;
            }
        }

        /// <summary>
        /// Coord1系のCircle
        /// </summary>
        private IRCircle2d Coord1Circle
        {
            get
            {
                // Rebuilds the circle from the serializable field on each read, in the Coord1
                // frame.
                return this.SerializableCoord1Circle.Circle2d();
            }
            set
            {
                // Writes through the serialized circle field, so assigning Coord2Circle ends up
                // here in Coord1 form.
                this.SerializableCoord1Circle.Copy(value);
            }
        }

        /// <summary>
        /// Coord2系のCircle
        /// </summary>
        private IRCircle2d Coord2Circle
        {
            get
            {
                // Only the center is converted to Coord2; the radius passes through unchanged in
                // both directions.
                return new Circle2d(PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.BelongFormCoordinateInfo, this.Coord1Circle.CenterPoint), this.Coord1Circle.Radius);
            }
            set
            {
                // Storing a Coord2 circle converts its center to Coord1, so the serialized circle
                // never holds Coord2 data.
                this.Coord1Circle = new Circle2d(PointArrayData.PointArray_PointArray.CalcCreateC2toC1(this.BelongFormCoordinateInfo, value.CenterPoint), value.Radius);
            }
        }
        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// 要素算出
        /// </summary>
        private void CalcElement()
        {
            // 形状要素を算出する計算点ポイント配列
            IRPointArray2d oCalcPoints = this.CalcPoints;

            // The try covers the fit, the deviation and all dimension lines; only
            // TimsCalcException is rewrapped, and other exceptions pass through unchanged.
            try
            {
                // 図形を算出
                this.Coord2Circle = Circle.Circle_PointArray.Calc(oCalcPoints);

                // 標準偏差値を算出
                Deviation oResultDeviation = StandardDeviationCircle.Calc(oCalcPoints, this.Coord2Circle.CenterPoint);

                // パラメータ値を代入
                this.ParameterList[E_ParameterType.X].Actual = this.Coord2Circle.CenterPoint.X; // X
                // Actual values are read from Coord2Circle, which is rebuilt from the Coord1 store
                // on each access. The dimension lines below use the Coord1 circle and origin.
                this.ParameterList[E_ParameterType.Z].Actual = this.Coord2Circle.CenterPoint.Z; // Z
                this.ParameterList[E_ParameterType.Radius].Actual = this.Coord2Circle.Radius;  // 半径
                // Diameter is twice the fitted radius, e.g. a radius of 5.0 gives 10.0.
                this.ParameterList[E_ParameterType.Diameter].Actual = this.Coord2Circle.Radius * 2; // 直径
                this.ParameterList[E_ParameterType.A].Actual = this.Coord2Circle.CenterPoint.A; // A
                this.ParameterList[E_ParameterType.R].Actual = this.Coord2Circle.CenterPoint.R; // R
                // Roundness is the spread of the deviation extremes, e.g. Max 5.02 and Min 4.97
                // give 0.05; MaxRadius and MinRadius keep those two values.
                this.ParameterList[E_ParameterType.Roundness].Actual = oResultDeviation.Max - oResultDeviation.Min; // 真円度
                this.ParameterList[E_ParameterType.MaxRadius].Actual = oResultDeviation.Max;  // 最大半径
                this.ParameterList[E_ParameterType.MinRadius].Actual = oResultDeviation.Min;  // 最小半径
                this.ParameterList[E_ParameterType.StandardDeviation].Actual = oResultDeviation.StandardDeviation; // 標準偏差    

                // Coord1系の原点から図形中心点までの距離
                this.ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawX(
                        this.Coord1OriginPoint,
                        this.Coord1Circle.CenterPoint,
                        this.Coord1XAxisCosine)
                        );
                // Like the X line, the Z dimension runs from the Coord1 origin to the Coord1
                // center, using the Z axis cosine.
                this.ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawZ(
                        this.Coord1OriginPoint,
                        this.Coord1Circle.CenterPoint,
                        this.Coord1ZAxisCosine)
                        );

                // Coord1系で見た場合の図形直径値
                this.ParameterList[E_ParameterType.Diameter].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDiameter(this.Coord1Circle));

                // Coord1系で見た場合の図形半径値
                this.ParameterList[E_ParameterType.Radius].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRadius(this.Coord1Circle));

                // Coord1系で見た場合の図形の真円度値
                this.ParameterList[E_ParameterType.Roundness].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawRoundness(this.Coord1Circle)
                    );

                // Coord1系の原点から図形中心点までの角距離
                ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(
                        this.Coord1OriginPoint,
                        this.Coord1XAxisCosine,
                        SerializableVector2d.CreateErrorZeroVector2d(this.Coord1OriginPoint, this.Coord1Circle.CenterPoint),
                        true
                        )
                    );

                // Coord1系の原点から図形中心点までの距離
                this.ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawDistance(
                        this.Coord1OriginPoint,
                        this.Coord1Circle.CenterPoint,
                        SerializableVector2d.CreateErrorZeroVector2d(this.Coord1OriginPoint, this.Coord1Circle.CenterPoint))
                        );
            }
            catch (TimsCalcException oEx)
            {
                // Calculation failures are reported as E0115625 with the original exception kept
                // as the inner exception.
                throw new TimsErrorException("E0115625", oEx);
            }
        }


        /// <summary>
        /// 弓形の始点を取得。
        /// </summary>
        private void GetArcEndPoint()
        {
            // One full turn in radians, used both to scale up to the circumference and to divide
            // it back down.
            const double dAngle = 2.0 * Math.PI;
            // This is the circumference of the fitted circle, e.g. radius 5.0 gives 10π, about
            // 31.416.
            double dArcAngle = this.Coord2Circle.Radius * dAngle;
            // -1 marks "not found" and is tested after each search loop to raise E0130000.
            int nIndexStart = -1;
            int nIndexEnd = -1;

            // The form's whole point list in Coord2, not just the calculation points, so the
            // search can run past the calculation range.
            var oPoints = this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList;
            // Angles are taken about the fitted Coord2 center; the loops index oAngles with the
            // same indices as oPoints.
            var oAngles = CalcPolarPoint.PolarPoint_PointArray.CalcPolarPoint(this.Coord2Circle.CenterPoint, oPoints);

            // indexが小さい側の計算点を基準に探す。
            if (this.StartIndex == Math.Min(this.StartIndex, this.EndIndex))
            {
                // This branch is taken when StartIndex is less than or equal to EndIndex, so equal
                // indices search forward.
                nIndexStart = this.StartIndex;
                // Scans forward from the point after StartIndex to the end of the whole list; it
                // does not stop at EndIndex.
                for (int nIndex = this.StartIndex + 1; nIndex < oPoints.Length(); nIndex++)
                {
                    // Circumference times the angle difference over 2π is the radius times the
                    // angle difference. With radius 5.0, 31.416 × 0.4 / 6.283 gives 2.0, which is
                    // then compared with the condition's Arc.
                    double dCalcArc = dArcAngle * Math.Abs(oAngles[this.StartIndex].A - oAngles[nIndex].A) / dAngle;

                    // 等しい
                    if (JudgeConstant.IsEqual(dCalcArc, this.DualSurfDataCond.Arc))
                    {
                        // Equal and greater give the same result, so the first point whose arc
                        // reaches or passes Arc is chosen.
                        nIndexEnd = nIndex;
                        break;
                    }
                    // 計算点間の弦の弓形 ＞ 弓形
                    else if (JudgeConstant.IsGreaterThan(dCalcArc, this.DualSurfDataCond.Arc))
                    {
                        nIndexEnd = nIndex;
                        break;
                    }
                }

                // 存在しない。。。
                if (nIndexEnd == -1)
                    throw new TimsErrorException("E0130000");

                // Assigning through Coord2ArcEndPoint converts the found Coord2 point to Coord1
                // before it is stored.
                this.Coord2ArcEndPoint = this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList[nIndexEnd];
                return;
            }

            // indexが大きい側の計算点を基準に探す。
            nIndexEnd = this.StartIndex;
            // Walks backward from the point before StartIndex down to index 0; if StartIndex is 0
            // the loop does not run and E0130000 follows.
            for (int nIndex = this.StartIndex - 1; nIndex >= 0; nIndex--)
            {
                // 外積から-180° - 180° の範囲で算出しているので絶対値にする。
                double dCalcArc = dArcAngle * Math.Abs(oAngles[this.StartIndex].A - oAngles[nIndex].A) / dAngle;

                // 等しい
                if (JudgeConstant.IsEqual(dCalcArc, this.DualSurfDataCond.Arc))
                {
                    // As in the forward search, the first point reaching or passing Arc ends the
                    // loop.
                    nIndexStart = nIndex;
                    break;
                }
                // 計算点間の弦の弓形 ＞ 弓形
                else if (JudgeConstant.IsGreaterThan(dCalcArc, this.DualSurfDataCond.Arc))
                {
                    nIndexStart = nIndex;
                    break;
                }
            }

            // 存在しない。。。
            if (nIndexStart == -1)
                throw new TimsErrorException("E0130000");

            // The found point is stored through the Coord2 setter, just like the forward branch's
            // result.
            this.Coord2ArcEndPoint = this.ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].Coord2PointList[nIndexStart];
        }
        #endregion

        #region データ参照

        /// <summary>
        /// 計算点（バッファ計算点から分離）
        /// Imesインポラ
        /// </summary>
        [XmlIgnore]
        protected override IFormScopeAllResult MeasureCalcPointBuffer
        {
            get
            {
                // Casts the first buffer entry; a non-IFormScopeAllResult entry makes the cast
                // throw InvalidCastException.
                return (IFormScopeAllResult)this.CalcPointBuffer[0];
            }
        }

        #endregion

        #region プライベート変数
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon
            = new Icon(typeof(CalcCircleDualSurfData), "CalcCircleDualSurfData.ico");
        #endregion
    }
}
