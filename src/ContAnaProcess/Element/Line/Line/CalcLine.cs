/*
 * Fits a straight line to buffered calculation points and stores the result as line parameters,
 * together with a reference point where the line meets the X or Z axis. Execute works on a copy of
 * the point buffer. It fits by least squares or minimal zone, and can refit after dropping points
 * outside a sigma band and again after auto-expanding the input. It then builds the drawn segment
 * and writes form-scope entries back to the original buffer. The reference-axis condition goes
 * through Copy, SaveDefault, CheckData and XML serialization, and document version upgrades reset
 * or recompute the profile-line parameter.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.JudgeElement;
using Brasanor.Selrazo.Calc2d.Calc.Line.LeastAreaLine;
using C1.Win.C1Command;

using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line
{
    /// <summary>
    /// 直線
    /// </summary>
    [Serializable]
    public class CalcLine :
        LineElement,
        IAICalcOneElementProcess,
        IAICalcTwoElementProcess
    {
        #region Icon

        /// <summary>
        /// One icon is loaded from the embedded resource next to this type and shared by every
        /// instance through the Icon property.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcLine), "CalcLine.ico");

        #endregion

        #region フィールド

        /// <summary>
        /// 計算対象の要素のリスト
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList;

        /// <summary>
        /// Binary serialization skips this field; XML carries it through the LineReferenceAxisCond
        /// property instead. Each new instance starts from the default condition.
        /// </summary>
        [NonSerialized]
        private LineReferenceAxisCond moLineReferenceAxisCond = LineReferenceAxisCond.NewDefault();

        #endregion

        #region プロパティ

        /// <summary>
        /// 要素ラベル名
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Line; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The element types added here are the only ones IsElementRecall accepts once the base
        /// checks pass.
        /// </summary>
        public CalcLine()
            : base(E_LineParameterType.Average)
        {
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        #endregion

        /// <summary>
        /// 図示化する基準線/点を演算スコープに合わせて演算するフラグ
        /// </summary>
        protected override bool UseLineDrawCalcScope
        {
            get { return true; }
        }

        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, true, true); }
        }

        /// <summary>
        /// The panel is built only when the delegate runs, so it is initialized from whatever
        /// LineCalcCond holds at that moment, not at property access.
        /// </summary>
        protected override CreateCondPanel LineCalcCondPanel
        {
            get
            {
                return new CreateCondPanel(
                    () =>
                    {
                        var lineCalcCond = new CtlLineCalcCond();
                        lineCalcCond.InitData(LineCalcCond);
                        return lineCalcCond;
                    });
            }
        }

        #region 解析プロセスの情報

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Line; }
        }

        public override String ResKeyContAnaProcessName
        {
            get { return "Res_StraightLine"; }
        }

        /// <summary>
        /// 解析プロセスのアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// Returns a fresh default instance, not a clone; settings reach it only through Copy.
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcLine();
        }

        #endregion

        #region 解析プロセス データ表示ボタンにより表示されるもの

        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true); }
        }

        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        public override bool EnabledReentry
        {
            get { return true; }
        }

        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        #endregion

        #region 解析プロセス データ表示ボタンにより表示されないもの(解析経過情報の表示の仕方)

        public override bool VisibleOrigin
        {
            get { return false; }
        }

        #endregion

        #region 計算後の演算結果

        /// <summary>
        /// 算出点の追加
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            CalcPointBuffer.Add(obj);
        }

        #region フォーム登録依頼

        /// <summary>
        /// 指定されたフォーム解析プロセスを要素にフォーム登録可能か判断する
        /// </summary>
        /// <param name="obj">フォーム解析プロセス</param>
        /// <returns>判定結果</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Base rules are checked first, and a base rejection ends the check before the element
            // list is consulted.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            // Accepts only the point, line, circle and ellipse recall types registered in the
            // constructor.
            return ElementList.Contains(obj.ElementRecallType);
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        #endregion

        #endregion

        #region メニュー

        /// <summary>
        /// 右クリックメニュー上の計算条件設定変更項目を使用するか判断する
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 右クリックメニュー上の計算点削除前回の解析結果ボタンをクリック出来るかどうかを返します。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 解析ボタンをクリック出来るかどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // The count comes from the live buffer, not a copy, so the button state follows
                // point entry directly.
                CalcPointInput.CalcPointBuffer oBuffer = CalcPointBuffer;
                // A line needs two distinct positions, so one point gives false and two or more
                // give true; coincident points still pass here and fail later in Execute with the
                // overlapping-point error.
                IRPointArray2d oIRPointArray = oBuffer.GetCalcPoint();

                // 演算に使用する座標点が2点以上あったらOK
                if (oIRPointArray.Length() >= 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region 計算

        /// <summary>
        ///測定器基準軸
        /// </summary>
        private LineReferenceAxisCond.E_LineReferenceAxisType meGeometricAxis;

        /// <summary>
        /// 引数に渡された線がどの軸を基準に計算するか判定し処理を行う
        /// </summary>
        /// <param name="oLine">線成分</param>
        /// <returns>測定器X軸下の座標データ</returns>
        private Point2d CalcGeometricElementPoint(Line2d oLine)
        {
            // Every branch below either assigns this point and records the chosen axis in
            // meGeometricAxis, or throws.
            Point2d oGeometricPoint = null;

            LineReferenceAxisCond.E_LineReferenceAxisType oGeometricType = LineReferenceAxisCond.Type;

            Angle2d oAngle = (Angle2d)oLine.Angle;
            // The angle is normalized in place before it is compared with 0 and π/2 below.
            oAngle.Normal180();

            // For a zero angle, only an explicit X setting is rejected; both the Z setting and
            // automatic selection take the Z-axis crossing.
            if (JudgeConstant.IsAngleZero(oAngle.Angle))              // 計算する線がＺ軸方向と平行なら
            {
                if (oGeometricType.Equals(LineReferenceAxisCond.E_LineReferenceAxisType.X))        // ユーザーがXにセットしていたら
                {
                    /* エラー処理 */
                    String strErrorCode = "E0111600";
                    // The error code is passed to TimsErrorException as is, so Execute's caller
                    // sees this error instead of a result.
                    throw new TimsErrorException(strErrorCode);
                }
                else
                {
                    // Ｚ軸下の線成分を求める
                    oGeometricPoint = oLine.CalcZAxisCrossPoint();
                    // Execute reads meGeometricAxis when it builds the draw-scope line, so this
                    // assignment must happen before that call.
                    meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.Z;
                }
            }
            else if (JudgeConstant.IsAngleEqual(oAngle.Angle, Math.PI / 2))  // 計算する線がＸ軸方向と平行なら
            {
                // This is the mirror of the zero-angle case: at π/2, only an explicit Z setting is
                // rejected, and the other settings use the X-axis crossing.
                if (oGeometricType.Equals(LineReferenceAxisCond.E_LineReferenceAxisType.Z))        // ユーザーがZにセットしていたら
                {
                    /* エラー処理 */
                    String strErrorCode = "E0111601";
                    throw new TimsErrorException(strErrorCode);
                }
                else
                {
                    // Ｘ軸下の線成分を求める
                    oGeometricPoint = oLine.CalcXAxisCrossPoint();
                    meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.X;
                }
            }
            else
            {
                // Automatic selection compares the distance from the origin of the two crossings.
                // For example, an X crossing at X = -3 and a Z crossing at Z = 5 give 3 < 5, so
                // the X axis is chosen; a tie goes to Z.
                if (oGeometricType.Equals(LineReferenceAxisCond.E_LineReferenceAxisType.AutoDistinction))  // ユーザーが自動判別にセットしていたら
                {
                    // 直線がに交差する距離の近い方を求める
                    if (Math.Abs(oLine.CalcXAxisCrossPoint().X) < Math.Abs(oLine.CalcZAxisCrossPoint().Z))
                    {
                        oGeometricPoint = oLine.CalcXAxisCrossPoint();
                        meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.X;
                    }
                    else
                    {
                        oGeometricPoint = oLine.CalcZAxisCrossPoint();
                        meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.Z;
                    }
                }
                else if (oGeometricType.Equals(LineReferenceAxisCond.E_LineReferenceAxisType.X))   // ユーザーがXに設定していたら
                {
                    /* Ｘ軸下の線成分を求める */
                    oGeometricPoint = oLine.CalcXAxisCrossPoint();
                    // When the line is neither at 0 nor at π/2, an explicit setting is used as
                    // given.
                    meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.X;
                }
                else                                          // ユーザーがZに設定していたら
                {
                    /* Ｚ軸下の線成分を求める */
                    oGeometricPoint = oLine.CalcZAxisCrossPoint();
                    meGeometricAxis = LineReferenceAxisCond.E_LineReferenceAxisType.Z;
                }
            }

            return oGeometricPoint;
        }

        /// <summary>
        /// The fit runs on a copy of the buffer, so the original is changed only by the write-back
        /// at the end. Calculation exceptions are turned into numbered TimsErrorException codes.
        /// </summary>
        protected override void Execute()
        {
            try
            {
                #region 算出点バッファの取得

                // 算出点バッファのコピーを生成
                CalcPointInput.CalcPointBuffer oCalcPointBufferArray = new CalcPointInput.CalcPointBuffer(this);
                // The copy must hold the same entries in the same order as CalcPointBuffer,
                // because the write-back at the end pairs them by index.
                oCalcPointBufferArray.Copy(CalcPointBuffer);

                #endregion

                // 線属性が残った状態でのパラメータは必要無いので、線属性を削除する。
                // 測定点を削除してはいけないので、このタイミングで行う。
                oCalcPointBufferArray.UpdataDrawCalcPoint();

                // This point array is replaced after each stage below, and every later fit or
                // deviation uses the latest array.
                IRPointArray2d oPointArrayObj = oCalcPointBufferArray.GetCalcPoint();   //演算する際に使用する点群リスト

                #region 計算方法により、処理を分ける

                Line2d oCalcLine = null;

                // The initial fit uses all current points. The same two-way choice is repeated
                // after exclusion and after expansion.
                switch (LineCalcCond.LineCalcMethodCond.Type)
                {
                    //最小二乗法
                    case LineCalcMethodCond.E_LineCalcType.LeastSquare:
                        oCalcLine = Calc2d.Calc.Line.Line.Line_PointArray.Calc(oPointArrayObj);
                        break;

                    //最小領域
                    case LineCalcMethodCond.E_LineCalcType.MinimalZone:
                        oCalcLine = CalcLeastAreaLine.CalculateCdmzc(oPointArrayObj);
                        break;
                }

                #endregion

                #region 最小二乗法のシグマ値の算出

                // ２乗和の平方根とランダムの個数を取得
                Deviation oReturnValueCalcDeviation = StandardDeviationLine.Calc(oPointArrayObj, oCalcLine);

                #endregion

                #region 除外点の除去

                // ビットテーブル取得
                CalcPointBitArrayInfo oCalcPointBitArrayInfo = oCalcPointBufferArray.GetCalcPointBitArrayInfo;

                // 除外点探し
                if ((LineCalcCond.AbnormalRemoveCond.AbnormalRemoveFlag == true)
                    &&
                    !JudgeConstant.IsZero(oReturnValueCalcDeviation.StandardDeviation))
                {
                    // The band half-width is |σ| times EffectiveDataRange: σ = 0.2 with a range of
                    // 3 gives 0.6 around the fitted line. The block is skipped when σ is zero,
                    // because a zero band would exclude every point that is off the line.
                    LineSigmaValueCheck oCheckCalcPointSigmaValue = new LineSigmaValueCheck(
                        (Math.Abs(oReturnValueCalcDeviation.StandardDeviation) *
                         LineCalcCond.AbnormalRemoveCond.EffectiveDataRange), oCalcLine);

                    // 除外点探し
                    oCalcPointBufferArray.RemoveUbnormalPoints(oCheckCalcPointSigmaValue, oCalcPointBitArrayInfo);

                    // The bit table was updated by the removal, so reading the points from it
                    // gives the reduced set for the refit.
                    oPointArrayObj = oCalcPointBitArrayInfo.CalcPoints(CoordinateMode);     // 除外点が省かれた点群を取得

                    // 計算方法により、処理を分ける
                    switch (LineCalcCond.LineCalcMethodCond.Type)
                    {
                        //最小二乗法
                        case LineCalcMethodCond.E_LineCalcType.LeastSquare:
                            oCalcLine = Calc2d.Calc.Line.Line.Line_PointArray.Calc(oPointArrayObj);
                            break;

                        //最小領域
                        case LineCalcMethodCond.E_LineCalcType.MinimalZone:
                            oCalcLine = CalcLeastAreaLine.CalculateCdmzc(oPointArrayObj);
                            break;
                    }

                    // ２乗和の平方根とランダムの個数を取得
                    oReturnValueCalcDeviation = StandardDeviationLine.Calc(oPointArrayObj, oCalcLine);
                }

                #endregion

                #region 自動拡大

                // Expansion runs only when every input is a form scope, and its band uses the σ
                // after any exclusion pass, not the first σ.
                if ((LineCalcCond.AutoExpansionCond.AutoExpansionFlag == true) &&
                    (CalcPointBuffer.IsAllInputFormScope == true))
                {

                    // The band has the same form as the exclusion band but uses the auto-expansion
                    // range factor.
                    LineSigmaValueCheck oCheckCalcPointSigmaValue = new LineSigmaValueCheck((Math.Abs(oReturnValueCalcDeviation.StandardDeviation)*this.LineCalcCond.AutoExpansionCond.EffectiveDataRange), oCalcLine);

                    // 自動拡大
                    oCalcPointBufferArray.AutoExpandCalcPoint(oCheckCalcPointSigmaValue, oCalcPointBitArrayInfo);

                    // Points are read again after expansion, so the refit and the new deviation
                    // cover the enlarged set.
                    oPointArrayObj = oCalcPointBitArrayInfo.CalcPoints(CoordinateMode);     // 除外点が省かれた点群を取得

                    // 計算方法により、処理を分ける
                    switch (LineCalcCond.LineCalcMethodCond.Type)
                    {
                        //最小二乗法
                        case LineCalcMethodCond.E_LineCalcType.LeastSquare:
                            oCalcLine = Calc2d.Calc.Line.Line.Line_PointArray.Calc(oPointArrayObj);
                            break;

                        //最小領域
                        case LineCalcMethodCond.E_LineCalcType.MinimalZone:
                            oCalcLine = CalcLeastAreaLine.CalculateCdmzc(oPointArrayObj);
                            break;
                    }

                    // ２乗和の平方根とランダムの個数を取得
                    oReturnValueCalcDeviation = StandardDeviationLine.Calc(oPointArrayObj, oCalcLine);
                }

                #endregion

                #region 最大・最小

                // Only the deviation is recomputed here, against the two end points of the copied
                // buffer. The fitted line is kept, and these two points also become the range used
                // for drawing below.
                if (LineCalcCond.MaxMinCond.MaxMinFlag == true)
                {
                    // 両端の点を取得
                    oPointArrayObj = oCalcPointBufferArray.CalcPointBothEnd;

                    // ２乗和の平方根とランダムの個数を取得
                    oReturnValueCalcDeviation = StandardDeviationLine.Calc(oPointArrayObj, oCalcLine);
                }

                #endregion

                // This call must come before the drawing step because it sets meGeometricAxis,
                // which LineDrawCalcScope reads.
                Point2d oGeometricPoint = CalcGeometricElementPoint(oCalcLine);

                // Either the segment follows the calculation scope for drawing, or it runs from
                // the axis reference point to the end point worked out from the measured points.
                if (LineCalcCond.LineDrawCalcScope)
                {
                    #region 線描画計算範囲に合わせて演算する場合

                    /* 線描画計算範囲を計算し、取得する */
                    SerializableLine2d oDrawLine = CalcElementItem.LineDrawCalcScope(
                        oCalcLine, oGeometricPoint, oPointArrayObj, this.meGeometricAxis);

                    // 線属性に演算結果の設定
                    SetParameter(oDrawLine, oReturnValueCalcDeviation, oDrawLine.EndPoint.Point2d());

                    #endregion
                }
                else
                {
                    #region 測定点の範囲まで線を引く場合

                    // The start point is the axis crossing, so the drawn segment always begins on
                    // the reference axis.
                    IRPoint2d oStartPoint = oGeometricPoint;
                    // The terminal point comes from the fitted line, the reference point and the
                    // current point set, which may be only the two end points when max/min is on.
                    IRPoint2d oEndPoint = CalcElementItem.LineTerminalPoint(oCalcLine, oGeometricPoint, oPointArrayObj);
                    SetParameter(new SerializableLine2d(oStartPoint, oEndPoint, oGeometricPoint), oReturnValueCalcDeviation, oEndPoint);

                    #endregion
                }

                #region 計算結果をバッファに戻す

                // Only entries that are IFormScopeResult get the updated state from the copy;
                // other entry types in the original buffer are left as they were.
                for (Int32 iLoop = 0; iLoop < CalcPointBuffer.Count; iLoop++)
                {
                    if ((CalcPointBuffer[iLoop] as IFormScopeResult) != null)
                    {
                        CalcPointBuffer[iLoop].Copy(oCalcPointBufferArray[iLoop]);
                    }
                }

                #endregion
            }
            #region Catch

            catch (TimsCalcException oException)
            {
                // Each known line or deviation error code is mapped to its own error code; the
                // Japanese comments describe the messages shown.
                string strErrorCode = String.Empty;

                if (oException.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataOverFlow))
                {
                    //最大値が収集可能範囲を超えています。
                    //（要素：要素{0}　最大値 = {1} 単位：{2}　要素識別：{3}）
                    strErrorCode = "E0111602";
                }
                else if (oException.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataUnderFlow))
                {
                    //最小値が収集可能範囲を超えています。
                    //（要素：要素{0}　最小値 = {1} 単位：{2}　要素識別：{3}）
                    strErrorCode = "E0111603";
                }
                else if (oException.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.NoEffectData))
                {
                    //有効データがありません。
                    //（要素：要素{0}　最小値 = 最大値 = {1} 単位：{2}　要素識別：{3}）
                    strErrorCode = "E0111604";
                }
                else if (oException.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Line.DataOverFlow))
                {
                    //ばらつき値の計測値が収集可能範囲を超えています。
                    //（要素：要素{0}　ばらつき値の最大値 = {1} 単位：{2}　要素識別：{3}）
                    strErrorCode = "E0111605";
                }
                else if (oException.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Line.DataUnderFlow))
                {
                    //ばらつき値の計測値が収集可能範囲を超えています。
                    //（要素：要素{0}　ばらつき値の最小値 = {1} 単位：{2}　要素識別：{3}）
                    strErrorCode = "E0111606";
                }
                else if (oException.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.PointOnPoint))
                {
                    //指定された点が重なる為直線設定できません。
                    //（要素：要素{0}　X(μm){1}　Z(μm){2}　要素識別：{3}）
                    strErrorCode = "E0111607";
                }

                // The original calculation exception is kept as the inner exception.
                throw new TimsErrorException(strErrorCode, oException);
            }
            #endregion
        }

        /// <summary>
        /// Base validation runs first, then the reference-axis condition that this class adds.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            LineReferenceAxisCond.CheckData();
        }

        #endregion

        #region データ

        /// <summary>
        /// このクラスの情報を設定する
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The cast requires the source to be a CalcLine; any other process type causes an
            // InvalidCastException after the base copy has already run.
            base.Copy(oBaseContAnaProcess);

            CalcLine oCalcLine = (CalcLine)oBaseContAnaProcess;

            // Values are copied into the existing condition object rather than sharing the
            // source's object.
            LineReferenceAxisCond.Copy(oCalcLine.LineReferenceAxisCond);
        }

        /// <summary>
        /// The axis condition is saved as a default together with the base settings.
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            LineReferenceAxisCond.SaveDefault();
        }

        #endregion

        #region 解説のリソースキー

        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 線基準軸条件
        /// </summary>
        [XmlElement(ElementName = "LineReferenceAxisCond")]
        public LineReferenceAxisCond LineReferenceAxisCond
        {
            // The setter replaces the whole object, and later Copy calls write into that object.
            get { return moLineReferenceAxisCond; }
            set { moLineReferenceAxisCond = value; }
        }

        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // The condition view shows only the reference-axis setting and is rebuilt on every
                // access.
                CtlLineReferenceAxisCondview ret = new CtlLineReferenceAxisCondview();
                ret.InitData(LineReferenceAxisCond);
                return ret;
            }
        }

        #endregion

        #region ログ関連項目

        public override string InfoLogId
        {
            get { return "I0111600"; }
        }

        
        #endregion

        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #region IAICalcTwoElementProcess メンバ

        /// <summary>
        /// Two elements is the minimum for a line; MaxCount gives no practical upper limit.
        /// </summary>
        public int MinCount
        {
            get { return 2; }
        }

        public int MaxCount
        {
            get { return int.MaxValue; }
        }

        public ElementType JudgeElementType
        {
            get { return ElementType.Line; }
        }

        /// <summary>
        /// The list is static and built on first access, so all instances share one set of allowed
        /// pairs.
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();

                    // The list holds the allowed pairs among point, circle and ellipse, each given
                    // once with the lower type first; a line is not one of the allowed elements.
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Point);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);

                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);

                    moAvailableList.Add(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
                }

                return moAvailableList;
            }
        }
        #endregion

        /// <summary>
        /// ヘルプファイルを開くID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607030100; }
        }

        #region バージョン管理

        /// <summary>
        /// For documents older than the checked version, the profile line is hidden. Its dimension
        /// drawing is also reset and anchored at Coord1EndPoint, with position calculation switched
        /// on, after the base upgrade.
        /// </summary>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            // 要素作図で設定した線描画するかどうかのフラグが初期値を変更したためバージョン情報で更新をかける
            if (oVersionInfo.IsOld(E_DocumentVersion.Ver150209_Memory) == true)
            {

                // 作図をしないように初期化
                ParameterList[E_ParameterType.ProfileLine].Visible                              = false;
                ParameterList[E_ParameterType.ProfileLine].DimensionLineVisibled                = false;
                ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(this.Coord1EndPoint));
                (ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw as DimensionLineDrawProfileLine).LinePosiCalcFlg = true;
            }
        }
        #endregion

        #region アルゴリズム修正対応

        /// <summary>
        /// For documents older than the checked version, the profile-line value is recomputed from
        /// the stored Max and Min as twice the larger absolute value. For example, Max 0.4 and Min
        /// -0.7 give 2 × 0.7 = 1.4.
        /// </summary>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            if (oVersionInfo.IsOld(E_DocumentVersion.Ver150209_Memory))
            {
                try
                {
                    Deviation oCalcDev = new Deviation();
                    oCalcDev.Max = this.ParameterList[E_ParameterType.Max].Actual;
                    oCalcDev.Min = this.ParameterList[E_ParameterType.Min].Actual;

                    if (Math.Abs(oCalcDev.Max) > Math.Abs(oCalcDev.Min))
                    {
                        ParameterList[E_ParameterType.ProfileLine].Actual = 2 * Math.Abs(oCalcDev.Max);
                    }
                    else
                    {
                        ParameterList[E_ParameterType.ProfileLine].Actual = 2 * Math.Abs(oCalcDev.Min);
                    }
                }
                catch (TimsErrorException)
                {
                }
            }
        }
        #endregion
    }
}
