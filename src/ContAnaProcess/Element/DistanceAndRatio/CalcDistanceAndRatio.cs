/*
 * Measures a distance ratio from four calculation-point inputs taken in a fixed order: two scope
 * selections that each give a fitted line, then two single points. The number of buffered inputs
 * sets ProcessStep. ProcessStep in turn picks the input type, the prompt key, whether Execute
 * runs, and how much ProgressPreview draws. Execute fits both lines and stores their intersection.
 * It then sets DistanceA2 from the intersection to the third point, DistanceA1 from the fourth
 * point to whichever line is farther from it, and the ratio DistanceA2 / DistanceA1. Lines and
 * intersection are stored in coordinate system 1 inside serializable fields, while the calculation
 * reads and writes them in coordinate system 2 through converting properties.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    /// <summary>
    /// 距離比算出
    /// </summary>
    [Serializable]
    public class CalcDistanceAndRatio : CalcElement
    {
        #region シリアライズ有りのメンバー変数
        // ======================================================================
        // シリアライズ有りのメンバー変数

        /// <summary>
        /// 座標1での図形形状情報データ用：交点
        /// </summary>
        private SerializablePoint2d moSerializableCoord1Point = new SerializablePoint2d();

        /// <summary>
        /// 座標1での図形形状情報データ用：直線1
        /// </summary>
        private SerializableLine2d moSerializableCoord1Line1 = new SerializableLine2d();

        /// <summary>
        /// 座標1での図形形状情報データ用：直線2
        /// </summary>
        private SerializableLine2d moSerializableCoord1Line2 = new SerializableLine2d();

        #endregion

        #region シリアライズしないメンバー変数
        // ======================================================================
        // シリアライズしないメンバー変数

        /// <summary>
        /// 算出方法の条件 
        /// </summary>
        [NonSerialized]
        private DistanceAndRatioCalcCond moDistanceAndRatioCalcCond = new DistanceAndRatioCalcCond();

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcDistanceAndRatio), "CalcDistanceAndRatio.ico");
        #endregion

        #region コンストラクタ
        // ======================================================================
        // コンストラクタ

        /// <summary>
        /// デフォルト設定のコンストラクタ
        /// </summary>
        public CalcDistanceAndRatio()
        {
            // デフォルト条件のインスタンスを生成する。
            var dr = DistanceAndRatioDefaultCond.NewDefault();

            // 条件を格納する
            this.RecalcCond.Copy(dr.RecalcCond);
            // Each condition group of the default instance is copied with Copy into the objects
            // this instance already holds. This instance's conditions therefore start from the
            // saved defaults without being assigned the default's objects.
            this.DisplayCondFrmElementCond.Copy(dr.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(dr.DisplayCondArray);
            this.ErrorBandCond.Copy(dr.ErrorBandCond);
            // The DistanceAndRatioCalcCond field is created by its initializer before the
            // constructor body runs, so an object exists here to copy into.
            this.DistanceAndRatioCalcCond.Copy(dr.DistanceAndRatioCalcCond);
            // One parameter object for each value this element reports: the ratio, the two
            // distances, and the intersection's X, Z, A and R. The calculation methods fill their
            // Actual values and attach dimension-line data to each.
            var ratio = new Parameter.Ratio.ValueRatioOfDistance();
            var disa1 = new Parameter.Length.Dimension.ValueDistanceA1();
            var disa2 = new Parameter.Length.Dimension.ValueDistanceA2();
            var x = new Parameter.Length.XAxis.ValueX();
            var z = new Parameter.Length.ZAxis.ValueZ();
            var a = new Parameter.Angle.ValueA();
            var r = new Parameter.Length.Dimension.ValueR();

            // Each parameter takes its settings from the default instance's entry under the same
            // E_ParameterType key that it is added under below. SaveDefault later writes back
            // through these same keys.
            ratio.Copy(dr.ParameterList[E_ParameterType.RatioOfDistance]);
            disa1.Copy(dr.ParameterList[E_ParameterType.DistanceA1]);
            disa2.Copy(dr.ParameterList[E_ParameterType.DistanceA2]);
            x.Copy(dr.ParameterList[E_ParameterType.X]);
            z.Copy(dr.ParameterList[E_ParameterType.Z]);
            a.Copy(dr.ParameterList[E_ParameterType.A]);
            r.Copy(dr.ParameterList[E_ParameterType.R]);
            // The rest of the class reaches every parameter by these seven keys: the calculation
            // methods set Actual and dimension-line data, and PreviewDimensionLine and SaveDefault
            // look entries up by type.
            this.ParameterList.Add(E_ParameterType.RatioOfDistance, ratio);
            this.ParameterList.Add(E_ParameterType.DistanceA1, disa1);
            this.ParameterList.Add(E_ParameterType.DistanceA2, disa2);
            this.ParameterList.Add(E_ParameterType.X, x);
            this.ParameterList.Add(E_ParameterType.Z, z);
            this.ParameterList.Add(E_ParameterType.A, a);
            this.ParameterList.Add(E_ParameterType.R, r);
        }
        #endregion

        #region パブリック プロパティ
        // ======================================================================
        // パブリック プロパティ

        /// <summary>
        /// 成果物名リソースのキー取得プロパティ
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            // Same resource key as ResKeyContAnaProcessName.
            get { return "Res_DistanceAndRatio"; }
        }

        /// <summary>
        /// 呼び出し種別　取得プロパティ＜呼出し専用メソッド＞
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.Point; }
        }

        /// <summary>
        /// ラベル種別　取得プロパティ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.DistanceAndRatio; }
        }

        /// <summary>
        /// 表示有効状態　取得プロパティ
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            // All five display flags are enabled for this element.
            get { return new DisplayCondArray(true, true, true, true, true); }
        }

        /// <summary>
        /// 処理種別　取得プロパティ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.DistanceAndRatio; }
        }

        /// <summary>
        /// 成果物名テーブルに登録するリソースキー　取得プロパティ
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_DistanceAndRatio"; }
        }

        /// <summary>
        /// 成果物名に対応したアイコン取得プロパティ
        /// </summary>
        public override Icon Icon
        {
            // A single static icon, loaded from an embedded resource when the type is initialised,
            // is returned by every instance.
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理インスタンス生成メソッド
        /// </summary>
        /// <returns>インスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance is built by the default constructor. It starts from the saved
            // default conditions and parameters, not from this instance's state or entered points.
            return new CalcDistanceAndRatio();
        }

        #region CalcPointInput
        // ======================================================================
        // CalcPointInput

        /// <summary>
        /// 算出点入力を使用する、取得プロパティ
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 算出点入力　データ種別取得プロパティ
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // The data type asked for follows the number of inputs already buffered. The first
                // two inputs are scope selections, from which CalcLine1 and CalcLine2 fit a line.
                // The third and fourth are single points, whose first entry CalcDistanceA2 and
                // CalcDistanceA1 read.
                InputTypeInfo huInputTypeInfo = null;

                switch (this.ProcessStep)
                {
                    case E_ProcessStep.Operation1:
                        huInputTypeInfo = new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false, false, false, false);
                        break;
                    case E_ProcessStep.Operation2:
                        huInputTypeInfo = new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false, false, false, false);
                        break;
                    case E_ProcessStep.Operation3:
                        huInputTypeInfo = new InputTypeInfo(E_InputType.FormPoint, true, false, false, false, false, false, false, false);
                        break;
                    case E_ProcessStep.Operation4:
                        huInputTypeInfo = new InputTypeInfo(E_InputType.FormPoint, true, false, false, false, false, false, false, false);
                        break;
                    default:
                        // The default branch covers OperationEnd, so a pick made after all four
                        // inputs is also taken as a point. AddCalcPoint then uses that point to
                        // replace the fourth input.
                        huInputTypeInfo = new InputTypeInfo(E_InputType.FormPoint, true, false, false, false, false, false, false, false);
                        break;
                }

                return huInputTypeInfo;
            }
        }

        /// <summary>
        /// 算出点処理対象を全選択状態にしておくかのフラグをたてるかどうか、取得プロパティ
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                // 全選択しない
                return false;
            }
        }

        /// <summary>
        /// 算出点再入力可能図形かどうか、取得プロパティ
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 算出点処理処理結果の表示開始タイミング、取得プロパティ
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            // Results are not shown before the calculation runs. Until then, ProgressPreview draws
            // the partial construction instead.
            get
            {
                // 算出前は処理結果を表示しない
                return false;
            }
        }

        /// <summary>
        /// 表示原点表示するかどうか、取得プロパティ
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                // 原点表示しない
                return false;
            }
        }

        /// <summary>
        /// 算出点入力結果追加メソッド
        /// </summary>
        /// <param name="obj">算出点入力結果クラス</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // 全ての算出点が入力済みのとき
            if (this.ProcessStep == E_ProcessStep.OperationEnd)
            {
                // 最後の算出点入力を取り消す
                this.CalcPointBuffer.Undo();

                // 入力を受け付ける
                this.CalcPointBuffer.Add(obj);
                // Undo followed by Add keeps the buffer at four entries. After the calculation is
                // complete, each new pick replaces the DistanceA1 point and ProcessStep stays at
                // OperationEnd.
                return;
            }
            
            // 通常入力
            this.CalcPointBuffer.Add(obj);
        }

        #endregion

        #region 読込
        // ======================================================================
        // 読込

        /// <summary>
        /// 呼び出し出来るかどうか判定メソッド
        /// </summary>
        /// <param name="obj">呼び出す解析処理＜＞単体読込＝Null許容＞
        /// <br>オブジェクトベースの《単体読込》の時だけNull以外となる</br></param>
        /// <returns>false:呼び出せない true:呼び出せる</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // 単体読込ではないので読込出来ない
            return false;
        }

        #endregion

        #region 算出
        // ======================================================================
        // 算出

        /// <summary>
        /// 算出メソッド分岐　取得プロパティ
        /// </summary>
        public override bool IsExecute
        {
            // ProcessStep reaches OperationEnd once the buffer holds four or more entries. The
            // calculation therefore runs only after both scopes and both points exist; with fewer,
            // the caller keeps collecting inputs.
            get
            {
                // 最終手順なら、処理を行う
                if (this.ProcessStep == E_ProcessStep.OperationEnd)
                {
                    return true;
                }
                // 算出点が４つ揃うまでは、算出点の追加を続ける
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 算出メソッド
        /// </summary>
        protected override void Execute()
        {
            // The order matters because each step reads what the previous one stored. The
            // intersection needs both lines. Each line is then rebuilt with the same direction and
            // a new base point from LineTerminalPoint, using the intersection and that line's
            // scope points. The segment drawing later runs from the intersection to that base
            // point. DistanceA1 reads these rebuilt lines. The ratio divides the two distances, so
            // both must be set before it.
            try
            {
                // 直線１を算出
                this.CalcLine1();

                // 直線２を算出
                this.CalcLine2();

                // 幾何要素交点を算出
                this.CalcGeometricElementPoint();

                // 座標系２での直線１を平行移動
                this.Coord2Line1 = new Line2d(CalcElementItem.LineTerminalPoint(this.Coord2Line1, this.Coord2GeometricElementPoint, this.CalcPointBuffer.GetCalcPoint(0)), this.Coord2Line1.Direction);

                // 座標系２での直線２を平行移動
                this.Coord2Line2 = new Line2d(CalcElementItem.LineTerminalPoint(this.Coord2Line2, this.Coord2GeometricElementPoint, this.CalcPointBuffer.GetCalcPoint(1)), this.Coord2Line2.Direction);

                // 距離Ａ２を算出。
                this.CalcDistanceA2();

                // 距離Ａ１を算出
                this.CalcDistanceA1();

                // 距離比を算出
                this.CalcRatioOfDistance();
            }
            catch (TimsCalcException err)
            {
                // Only two calculation error codes are given message codes here. Any other
                // TimsCalcException is still wrapped in a TimsErrorException, just without either
                // of these codes.
                string strErrCode = string.Empty;

                // 直線データが無効です。
                if (err.ErrorCode.Equals(CalcLineErrorCode_Line.NoEffectData))
                {
                    // A line fit reported that its data could not form a line.
                    strErrCode = "E0116000";
                }

                // 直線が平行です
                else if (err.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.ParallelLine))
                {
                    // The intersection step reports parallel lines, for which no intersection
                    // exists.
                    strErrCode = "E0116002";
                }

                // The calculation exception is kept as the inner cause. TimsErrorException raised
                // directly by the distance and ratio checks skips this block and is rethrown
                // unchanged by the next catch.
                throw new TimsErrorException(strErrCode, err);
            }
            catch (TimsErrorException)
            {
                // 上位へ投げる
                throw;
            }
        }

        /// <summary>
        /// 算出内容リソースキー 取得プロパティ
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt key follows the same input count as InputTypeInfo.
                string resKey = string.Empty;

                // 各現手順での説明文言を切替え
                switch (ProcessStep)
                {
                    case E_ProcessStep.Operation1:
                        resKey = "Res_CalcDistanceA1";
                        break;
                    case E_ProcessStep.Operation2:
                        resKey = "Res_CalcDistanceA2";
                        break;
                    case E_ProcessStep.Operation3:
                        resKey = "Res_CalcScoopPoint";
                        break;
                    case E_ProcessStep.Operation4:
                        resKey = "Res_CalcEscapePoint";
                        break;
                    // OperationEnd reuses the step-four key, so the prompt stays the same while
                    // the last point is being replaced.
                    case E_ProcessStep.OperationEnd:
                        resKey = "Res_CalcEscapePoint";
                        break;
                }

                return resKey;
            }
        }
        #endregion

        #region 処理結果プロンプト
        // ======================================================================
        // 処理結果プロンプト

        /// <summary>
        /// 処理結果プロンプトの条件入力エリアの表示方法、取得プロパティ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        #endregion

        #region メニュー制御
        // ======================================================================
        // メニュー制御

        /// <summary>
        /// 計算条件の変更メニューを表示するかどうかの判定フラグ、取得プロパティ
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                // 処理結果で条件が表示できるものには表示
                return true;
            }
        }

        /// <summary>
        /// 算出点の削除メニューを表示するかどうかの判定フラグ、取得プロパティ
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                // 処理結果で条件が表示できるものには表示
                return true;
            }
        }

        /// <summary>
        /// 情報ログＩＤの取得プロパティ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0119500"; }
        }

        /// <summary>
        /// 処理形状を固定するかどうか、取得プロパティ
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプマップＩＤ取得プロパティ
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607070500; }
        }

        #endregion

        #endregion

        #region 途中経過のプレビュー
        // ======================================================================
        // 途中経過のプレビュー

        /// <summary>
        /// 途中経過のプレビューメソッド
        /// </summary>
        /// <param name="oResultDrawControl">処理別結果描画コントロールインターフェイス</param>
        /// <param name="eLayer">描画レイヤー</param>
        public override void ProgressPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // 算出点入力が無い場合
            // 算出点入力が４つ入力された場合
            if (this.CalcPointBuffer.Count == 0 || this.CalcPointBuffer.Count == 4)
            {
                // Only partial input is previewed here. An empty buffer has nothing to show, and a
                // buffer with all four inputs draws nothing in this method.
                return;
            }

            try
            {
                // １つ目の図形形状の算出点が指定されている
                if (this.CalcPointBuffer.Count > 0)
                {
                    // 直線１を算出
                    this.CalcLine1();

                    // 直線１の無限線を描画
                    this.DrawGeometricFigureLine(
                        oResultDrawControl,
                        eLayer,
                        ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor,
                        LineGeometricCond.E_LineType.InfiniteLine,
                        this.Coord2Line1);
                }

                // ２つ目の図形形状の算出点が指定されている
                if (this.CalcPointBuffer.Count > 1)
                {
                    // 直線２を算出
                    this.CalcLine2();

                    // 直線２の無限線を描画
                    this.DrawGeometricFigureLine(
                        oResultDrawControl,
                        eLayer,
                        ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor,
                        LineGeometricCond.E_LineType.InfiniteLine,
                        this.Coord2Line2);

                    // 幾何要素交点を算出
                    this.CalcGeometricElementPoint();

                    // 幾何要素交点を描画
                    oResultDrawControl.DrawFigurePoint(
                        eLayer,
                        this.Coord2GeometricElementPoint,
                        ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor,
                        (float)ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle.PointSize);

                    // Xの寸法線のプレビュー
                    this.PreviewDimensionLine(oResultDrawControl, eLayer, E_ParameterType.X);
                    // Zの寸法線のプレビュー
                    this.PreviewDimensionLine(oResultDrawControl, eLayer, E_ParameterType.Z);
                    // Aの寸法線のプレビュー
                    this.PreviewDimensionLine(oResultDrawControl, eLayer, E_ParameterType.A);
                    // Rの寸法線のプレビュー
                    this.PreviewDimensionLine(oResultDrawControl, eLayer, E_ParameterType.R);
                }

                // 距離Ａ２の算出点が指定されている
                if (this.CalcPointBuffer.Count > 2)
                {
                    // 距離Ａ２を算出。
                    this.CalcDistanceA2();

                    // DistanceA2の寸法線のプレビュー
                    this.PreviewDimensionLine(oResultDrawControl, eLayer, E_ParameterType.DistanceA2);
                }
                
            }
            catch(TimsCalcException)
            {
                // このエラーが発生しない前提にする。
            }
        }

        #region 寸法線のプレビュー
        // ======================================================================
        // 寸法線のプレビュー

        /// <summary>
        /// 寸法線のプレビュー処理メソッド
        /// </summary>
        /// <param name="oResultDrawControl">処理別結果描画コントロール</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="eType">設定データの種類</param>
        private void PreviewDimensionLine(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, E_ParameterType eType)
        {
            // 寸法線の使用有無 TRUEの場合
            if (this.ParameterList[eType].DimensionLineVisibled)
            {
                // 寸法線移動量の初期位置を設定
                this.ParameterList[eType].InitDimensionLinePosition(this.CoordinateChange, this.BaseLength);
                // 寸法線のプレビュー
                this.ParameterList[eType].DrawDimensionLine(oResultDrawControl, eLayer,
                    ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor,
                    this.CoordinateChange,
                    ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond);
            }
        }
        #endregion

        #endregion

        #region 描画
        // ======================================================================
        // 描画

        #region 描画「幾何図形」
        // ======================================================================
        // 描画「幾何図形」

        /// <summary>
        /// 幾何図形線を描画するメソッド
        /// </summary>
        /// <param name="oResultDrawControl">描画コントロールインターフェイス</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oColor">描画色</param>
        /// <param name="eLineType">描画点スタイルの線の種類</param>
        /// <param name="oLine">Line2dクラス</param>
        private void DrawGeometricFigureLine(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor, LineGeometricCond.E_LineType eLineType, IRLine2d oLine)
        {
            // Width and pattern come from the shared geometric figure style. Callers vary only the
            // color, for example the preview color during input.
            ContAnaLineStyle oLineStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.GeometricFigureStyle;

            // 無限線
            if (eLineType == LineGeometricCond.E_LineType.InfiniteLine)
            {
                // An infinite line needs only a point on it and its angle, so where the base point
                // lies along the line does not change the drawing.
                oResultDrawControl.DrawFigureInfiniteLine(
                    eLayer,
                    oLine.BasePoint,
                    oLine.Angle,
                    oColor,
                    CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data), // TIMS-4.3M
                    oLineStyle.LineType);
            }
            // 線分
            else
            {
                // Every type other than InfiniteLine is drawn as a segment from the stored
                // intersection to the line's base point. Execute moves each base point with
                // LineTerminalPoint, so this is the point that segment ends at.
                oResultDrawControl.DrawFigureLine(
                    eLayer,
                    this.Coord2GeometricElementPoint,
                    oLine.BasePoint,
                    oColor,
                    CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data), // TIMS-4.3M
                    oLineStyle.LineType,
                    ArrowCup.None);
            }
        }

        /// <summary>
        /// 幾何図形要素を描画メソッド
        /// </summary>
        /// <param name="oResultDrawControl">処理別結果描画コントロールインターフェイス</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oColor">描画色</param>
        protected override void DrawGeometricFigureElement(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
        {
            // Both lines use the single line type from the element's calculation condition.
            this.DrawGeometricFigureLine(oResultDrawControl, eLayer, oColor, this.DistanceAndRatioCalcCond.LineGeometricCond.Type, this.Coord2Line1);
            this.DrawGeometricFigureLine(oResultDrawControl, eLayer, oColor, this.DistanceAndRatioCalcCond.LineGeometricCond.Type, this.Coord2Line2);
        }

        #endregion
        #endregion


        #region 算出
        // ======================================================================
        // 算出

        /// <summary>
        /// 座標系２での直線１を算出メソッド
        /// </summary>
        private void CalcLine1()
        {
            // Fits a line to the points of the first input. Assigning to Coord2Line1 converts the
            // result and stores it in coordinate system 1.
            this.Coord2Line1 = Line_PointArray.Calc(this.CalcPointBuffer.GetCalcPoint(0));
        }

        /// <summary>
        /// 座標系２での直線２を算出メソッド
        /// </summary>
        private void CalcLine2()
        {
            // Same as CalcLine1, for the points of the second input.
            this.Coord2Line2 = Line_PointArray.Calc(this.CalcPointBuffer.GetCalcPoint(1));
        }

        /// <summary>
        /// 幾何要素交点を算出メソッド
        /// </summary>
        private void CalcGeometricElementPoint()
        {
            // 交点を求める
            this.Coord2Point = CrossPoint_LineLine.Calc(this.Coord2Line1, this.Coord2Line2);
            // X, Z, A and R are read back from Coord2Point, which converts the just-stored
            // intersection from coordinate system 1 again. The dimension lines below are built in
            // coordinate system 1 from the origin and the stored intersection.
            this.ParameterList[E_ParameterType.X].Actual = this.Coord2Point.X;
            this.ParameterList[E_ParameterType.Z].Actual = this.Coord2Point.Z;
            this.ParameterList[E_ParameterType.A].Actual = this.Coord2Point.A;
            this.ParameterList[E_ParameterType.R].Actual = this.Coord2Point.R;

            // Xの寸法線を初期化
            this.ParameterList[E_ParameterType.X].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(this.Coord1OriginPoint, this.Coord1GeometricElementPoint, this.Coord1XAxisCosine));
            // Zの寸法線を初期化
            this.ParameterList[E_ParameterType.Z].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(this.Coord1OriginPoint, this.Coord1GeometricElementPoint, this.Coord1ZAxisCosine));
            // Aの寸法線を初期化
            this.ParameterList[E_ParameterType.A].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(this.Coord1OriginPoint, this.Coord1XAxisCosine, SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1GeometricElementPoint), true));
            // Rの寸法線を初期化
            this.ParameterList[E_ParameterType.R].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(this.Coord1OriginPoint, Coord1GeometricElementPoint, SerializableVector2d.CreateErrorZeroVector2d(Coord1OriginPoint, Coord1GeometricElementPoint)));
        }

        /// <summary>
        /// 距離Ａ２を算出メソッド。
        /// </summary>
        private void CalcDistanceA2()
        {
            // Only the first point of the third input is used.
            IRPoint2d oDistanceA2GeometricPoint = this.CalcPointBuffer.GetCalcPoint(2)[0];
            // Straight distance in coordinate system 2 from the intersection. For example,
            // intersection (0, 0) and point (3, 4) give 5.
            double dDistanceA2 = this.Coord2Point.Distance(oDistanceA2GeometricPoint);

            this.ParameterList[E_ParameterType.DistanceA2].Actual = dDistanceA2;
            // The dimension line uses the same two points and the vector between them, each
            // converted to coordinate system 1, where dimension drawings are kept.
            this.ParameterList[E_ParameterType.DistanceA2].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(this.CoordinateC2toC1(Coord2Point), this.CoordinateC2toC1(oDistanceA2GeometricPoint), this.CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(Coord2Point, oDistanceA2GeometricPoint))));
        }

        /// <summary>
        /// 距離Ａ１を算出メソッド
        /// </summary>
        private void CalcDistanceA1()
        {
            // Only the first point of the fourth input is used. It is measured against the lines
            // as Execute left them after resetting their base points.
            IRPoint2d oDistanceA1GeometricPoint = this.CalcPointBuffer.GetCalcPoint(3)[0];
            // Example: lines along the two axes through (0, 0) and point (2, 6). The distance to
            // the first line is 6 and to the second is 2.
            double dDistance1 = DistanceCenter_PointLine.Calc(oDistanceA1GeometricPoint, this.Coord2Line1);
            double dDistance2 = DistanceCenter_PointLine.Calc(oDistanceA1GeometricPoint, this.Coord2Line2);

            // 距離が等しい場合はNG
            if (JudgeConstant.IsLengthEqual(dDistance1, dDistance2))
            {
                // Distances equal within the length tolerance leave no line to choose, as for a
                // point on a bisector of the two lines, so the calculation stops with this code.
                throw new TimsErrorException("E0116003");
            }

            // The larger distance is chosen. With 6 and 2, DistanceA1 is 6, and the dimension line
            // runs from the point to its perpendicular foot on the first line, here (2, 0).
            IRPoint2d oNearPoint = null;
            if (JudgeConstant.IsGreaterThan(dDistance1, dDistance2))
            {
                this.ParameterList[E_ParameterType.DistanceA1].Actual = dDistance1;
                oNearPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oDistanceA1GeometricPoint, this.Coord2Line1);
            }
            else
            {
                this.ParameterList[E_ParameterType.DistanceA1].Actual = dDistance2;
                oNearPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oDistanceA1GeometricPoint, this.Coord2Line2);
            }
            // Converted to coordinate system 1 in the same way as the DistanceA2 dimension line.
            this.ParameterList[E_ParameterType.DistanceA1].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawDistance(this.CoordinateC2toC1(oDistanceA1GeometricPoint), this.CoordinateC2toC1(oNearPoint), this.CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(oDistanceA1GeometricPoint, oNearPoint))));
        }

        /// <summary>
        /// 距離比を算出メソッド
        /// </summary>
        private void CalcRatioOfDistance()
        {
            // 距離Ａ１がゼロの場合
            // 0で割ることが出来ないので、エラー
            if (JudgeConstant.IsLengthZero(this.ParameterList[E_ParameterType.DistanceA1].Actual))
            {
                // Guards the division below: a DistanceA1 within the length tolerance of zero
                // stops the calculation with this code.
                throw new TimsErrorException("E0116004");
            }

            // Both Actual values must already be set, which is why Execute computes the distances
            // first. Example: DistanceA2 5 and DistanceA1 6 give 5 / 6 ≈ 0.833.
            this.ParameterList[E_ParameterType.RatioOfDistance].Actual = this.ParameterList[E_ParameterType.DistanceA2].Actual / this.ParameterList[E_ParameterType.DistanceA1].Actual;
            // The ratio has no length to draw, so its label is fixed at the intersection,
            // converted to coordinate system 1.
            this.ParameterList[E_ParameterType.RatioOfDistance].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawFixedPosition(this.CoordinateC2toC1(Coord2Point)));
        }


        #region 算出点入力
        // ======================================================================
        // 算出点入力

        /// <summary>
        /// 処理段階の取得プロパティ
        /// </summary>
        private E_ProcessStep ProcessStep
        {
            get
            {
                E_ProcessStep huProcessStep;
                // The step comes only from how many inputs are buffered, so undoing an input moves
                // the step back. Any count above three maps to OperationEnd.
                switch (this.CalcPointBuffer.CalcPointList.Count)
                {
                    case 0: // 算出点入力が0であれば１つ目の図形形状の算出点入力
                        huProcessStep = E_ProcessStep.Operation1;
                        break;
                    case 1: // 算出点入力が１つであれば２つ目の図形形状の算出点入力
                        huProcessStep = E_ProcessStep.Operation2;
                        break;
                    case 2: // 算出点入力が２つであれば距離Ａ２の算出点入力
                        huProcessStep = E_ProcessStep.Operation3;
                        break;
                    case 3: // 算出点入力が３つであれば距離Ａ１の算出点入力
                        huProcessStep = E_ProcessStep.Operation4;
                        break;
                    default: // 算出点入力が４つで算出が行われる
                        huProcessStep = E_ProcessStep.OperationEnd;
                        break;
                }

                return huProcessStep;
            }
        }
        #endregion

        #endregion

        #region 再計算条件チェック
        // ======================================================================
        // 再計算条件チェック

        /// <summary>
        /// 再計算条件に違いがあるかどうかの判定メソッド
        /// </summary>
        /// <param name="obj">基本となる解析処理</param>
        /// <returns>true:違いがある false:違いが無い</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // 共通の条件を比べる。
            if (base.RecalcCondCheck(obj))
            {
                // A difference in the shared conditions is enough, so the element-specific check
                // is skipped.
                return true;
            }

            // キャスト
            var oCalcDistanceAndRatio = (CalcDistanceAndRatio)obj;

            // 距離比算出固有処理条件に対して、処理を行う。
            if (this.DistanceAndRatioCalcCond.RecalcCondCheck(oCalcDistanceAndRatio.DistanceAndRatioCalcCond))
            {
                // The cast above expects obj to be this same element type; any other type throws
                // InvalidCastException before this check.
                return true;
            }


            // 違いが無いので成果物の取得が出来る
            return false;
        }

        #endregion

        #region 図形軸データをシリアライズしたデータ
        // ======================================================================
        // 図形軸データをシリアライズしたデータ

        /// <summary>
        /// 座標系１での幾何要素交点取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                // Returns the stored intersection in coordinate system 1. XmlIgnore keeps it out
                // of the XML, where it is already written as SerializableCoord1Point.
                return this.Coord1Point;
            }
        }

        #region 座標系１での交点
        // ======================================================================
        // 座標系１での交点

        /// <summary>
        /// 交点シリアライズ取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1Point")]
        public SerializablePoint2d SerializableCoord1Point
        {
            get
            {
                return this.moSerializableCoord1Point;
            }

            set
            {
                // The setter replaces the held instance, as XML deserialization does.
                // Coord1Point's setter instead copies into the existing instance.
                this.moSerializableCoord1Point = value;
            }
        }

        /// <summary>
        /// 交点取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord1Point
        {
            get
            {
                return this.SerializableCoord1Point.Point2d();
            }

            set
            {
                this.SerializableCoord1Point.Copy(value);
            }
        }
        #endregion

        #region 座標系２での交点
        // ======================================================================
        // 座標系２での交点

        /// <summary>
        /// 座標系２での交点取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRPoint2d Coord2Point
        {
            get
            {
                // Converted with the form's coordinate information on every read, while the stored
                // value stays in coordinate system 1.
                return PointArray_PointArray.CalcCreateC1toC2(this.BelongFormCoordinateInfo, this.Coord1Point);
            }

            set
            {
                // Writing converts back to coordinate system 1 and stores through Coord1Point.
                // CalcGeometricElementPoint relies on this to keep the intersection it computes.
                this.Coord1Point = PointArray_PointArray.CalcCreateC2toC1(this.BelongFormCoordinateInfo, value);
            }
        }
        #endregion

        #region 座標系１での無限線１
        // ======================================================================
        // 座標系１での無限線１

        /// <summary>
        /// Coord1Line1シリアライズ取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1Line1")]
        public SerializableLine2d SerializableCoord1Line1
        {
            get
            {
                return this.moSerializableCoord1Line1;
            }

            set
            {
                // Replaces the held serializable line, as for SerializableCoord1Point.
                this.moSerializableCoord1Line1 = value;
            }
        }

        /// <summary>
        /// Coord1Line1取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord1Line1
        {
            get
            {
                return this.SerializableCoord1Line1.Line2d();
            }

            set
            {
                this.SerializableCoord1Line1.Copy(value);
            }
        }
        #endregion

        #region 座標系２での無限線１
        // ======================================================================
        // 座標系２での無限線１

        /// <summary>
        /// 座標系２での無限線１の取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord2Line1
        {
            get
            {
                // A new Line2d is built on each read from the converted base point and the angle
                // of the converted direction. Changing the stored line therefore takes a new
                // assignment to this property, not a change to the returned object.
                IRPoint2d basePoint = this.CoordinateC1toC2(Coord1Line1.BasePoint);
                Angle2d direction = new Angle2d(this.CoordinateC1toC2(Coord1Line1.Direction).Angle());
                return new Line2d(basePoint, direction);
            }

            set
            {
                // The point and direction are converted to coordinate system 1 and stored through
                // Coord1Line1, which copies them into the serialized line.
                IRPoint2d basePoint = this.CoordinateC2toC1(value.BasePoint);
                IRVector2d direction = this.CoordinateC2toC1(value.Direction);
                Coord1Line1 = new Line2d(basePoint, direction);
            }
        }
        #endregion

        #region 座標系１での無限線２
        // ======================================================================
        // 座標系１での無限線２

        /// <summary>
        /// Coord1Line2シリアライズ取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1Line2")]
        public SerializableLine2d SerializableCoord1Line2
        {
            get
            {
                return this.moSerializableCoord1Line2;
            }

            set
            {
                this.moSerializableCoord1Line2 = value;
            }
        }

        /// <summary>
        /// Coord1Line2取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord1Line2
        {
            get
            {
                return this.SerializableCoord1Line2.Line2d();
            }

            set
            {
                this.SerializableCoord1Line2.Copy(value);
            }
        }
        #endregion

        #region 座標系２での無限線２
        // ======================================================================
        // 座標系２での無限線２

        /// <summary>
        /// 座標系２での無限線２の取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IRLine2d Coord2Line2
        {
            get
            {
                // Same conversion as Coord2Line1, applied to the second line.
                IRPoint2d basePoint = this.CoordinateC1toC2(Coord1Line2.BasePoint);
                Angle2d direction = new Angle2d(this.CoordinateC1toC2(Coord1Line2.Direction).Angle());
                return new Line2d(basePoint, direction);
            }

            set
            {
                // Same as Coord2Line1's setter, storing into the second serialized line.
                IRPoint2d basePoint = this.CoordinateC2toC1(value.BasePoint);
                IRVector2d direction = this.CoordinateC2toC1(value.Direction);
                Coord1Line2 = new Line2d(basePoint, direction);
            }
        }
        #endregion
        #endregion

        #region 距離比算出固有処理条件
        // ======================================================================
        // 距離比算出固有処理条件

        /// <summary>
        /// 距離比算出固有処理条件のシリアライズ取得プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DistanceAndRatioCalcCond")]
        public DistanceAndRatioCalcCond DistanceAndRatioCalcCond
        {
            // The backing field is [NonSerialized], so binary serialization leaves it out. XML
            // serialization reaches the condition through this property's XmlElement attribute.
            get
            {
                return this.moDistanceAndRatioCalcCond;
            }

            set
            {
                this.moDistanceAndRatioCalcCond = value;
            }
        }
        #endregion

        #region 現在のプロジェクトデータチェック

        #region 条件ツリーノード作成
        /// <summary>
        /// 条件ツリーノード作成
        /// </summary>
        /// <param name="uRootNode">条件ツリーノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // The CalcCondPanel getter always returns a lambda, so the calculation-condition node
            // is always added.
            var calcCondPanel = this.CalcCondPanel;

            if (calcCondPanel != null)
            {
                // No panel is created here. The node holds the factory, and the control is built
                // only when that delegate is invoked.
                var oNode = new CondAsyncTreeNode
                {
                    MakePanel = calcCondPanel,
                    ResKey = "Res_CalculationCond"
                };
                uRootNode.Nodes.Add(oNode);
            }
        }

        /// <summary>
        /// 距離比算出固有の条件入力パネル
        /// </summary>
        private CreateCondPanel CalcCondPanel
        {
            get
            {
                return () =>
                {
                    // 算出条件入力コントロール
                    var ctlCond = new CtlDistanceAndRatioCalcCond();
                    // Each invocation builds a new control and gives it this element's current
                    // condition object.
                    ctlCond.InitData(this.DistanceAndRatioCalcCond);
                    return ctlCond;
                };
            }
        }
        #endregion

        /// <summary>
        /// 現在のプロジェクトに基づいてデータチェック
        /// </summary>
        public override void CheckData()
        {
            // Checks the shared data first, then the three stored shapes and the element-specific
            // condition.
            base.CheckData();

            this.SerializableCoord1Point.CheckData();
            this.SerializableCoord1Line1.CheckData();
            this.SerializableCoord1Line2.CheckData();
            this.DistanceAndRatioCalcCond.CheckData();
        }

        /// <summary>
        /// 同じ成果物同士のコピー処理
        /// </summary>
        /// <param name="oBaseContAnaProcess">基本となる解析処理</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast expects the source to be this same element type. The shapes and condition
            // are copied into the objects this instance already holds.
            var reference = (CalcDistanceAndRatio)oBaseContAnaProcess;
            this.SerializableCoord1Point.Copy(reference.SerializableCoord1Point);
            this.SerializableCoord1Line1.Copy(reference.SerializableCoord1Line1);
            this.SerializableCoord1Line2.Copy(reference.SerializableCoord1Line2);
            this.DistanceAndRatioCalcCond.Copy(reference.DistanceAndRatioCalcCond);
        }

        /// <summary>
        /// デフォルト値保存メソッド
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Works like the constructor in reverse. The current conditions and parameter settings
            // are written into a fresh default instance, which then saves itself, so instances
            // created afterwards start from them.
            var oDefault = DistanceAndRatioDefaultCond.NewDefault();
            oDefault.RecalcCond.Copy(this.RecalcCond);
            oDefault.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oDefault.DisplayCondArray.Copy(this.DisplayCondArray);
            oDefault.ErrorBandCond.Copy(this.ErrorBandCond);
            oDefault.DistanceAndRatioCalcCond.Copy(this.DistanceAndRatioCalcCond);
            foreach (var kvp in this.ParameterList)
            {
                // Each key of this instance must exist in the default's parameter list. This holds
                // because the constructor took all seven of its keys from that same default.
                oDefault.ParameterList[kvp.Key].Copy(kvp.Value);
            }
            oDefault.SaveDefault();
        }

        #endregion
    }
}
