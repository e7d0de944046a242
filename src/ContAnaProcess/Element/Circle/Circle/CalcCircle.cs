/*
 * Fits a circle to two or more measured points and publishes its parameters. It can refine the fit
 * by removing outliers, by extending the point set automatically, and by replacing the deviation
 * with one taken from the extreme points. Execute works on a private copy of CalcPointBuffer and
 * fits the circle and its standard deviation about the center. It re-fits after each enabled step,
 * using a sigma threshold taken from the latest deviation, then passes the final circle and
 * deviation to SetParameter and copies the refined form-scope entries back into the live buffer.
 * The other overrides return fixed answers about input, recallable element types and result
 * display, and the version hooks adjust the profile-line parameter of documents older than
 * v1_7_2_0.
 */
using System.Drawing;
using System;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using E_Type = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type;

using Calc2d = Brasanor.Selrazo.Calc2d;
using CalcElement = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.CalcElement;
using CircleGeometricCond = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CircleGeometricCond;
using CircleElement = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.CircleElement;
using CircleSigmaValueCheck = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CircleSigmaValueCheck;
using DimensionLineDrawProfileLine = Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawProfileLine;
using ICalcOneElementProcess = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement.IAICalcOneElementProcess;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle
{
    /// <summary>
    /// CalcCircle
    /// </summary>
    [Serializable()]
    public class CalcCircle : CircleElement, ICalcOneElementProcess
    {
        public override E_Type LabelType
        {
            get
            {
                return E_Type.Circle;
            }
        }


        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCircle), "CalcCircle.ico");


        /// <summary>
        /// 初期化
        /// </summary>
        public CalcCircle()
            : base(E_CircleParameterType.Average)
        {
            //使用可能な要素リコールに登録
            this.ElementList.Add(E_ElementRecallType.Point);
            // Point, Line, Circle and Ellipse are the recall types IsElementRecall accepts after
            // the base check; this constructor also passes Average to CircleElement, where
            // CalcContactCircle passes Absoluteness.
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }


        #region base(CircleElement)のプロパティ, メソッドオーバーライド
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // A new array with all five display flags on is built on every read;
                // CalcContactCircle returns the same shape with the fifth flag off.
                return new DisplayCondArray(true, true, true, true, true);
            }
        }

        /// <summary>
        /// 円演算条件パネル
        /// </summary>
        protected override CreateCondPanel CircleCalcCondPanel
        {
            get
            {
                // Only a factory is returned here; the CtlCircleCalcCond control is created and
                // filled from CircleCalcCond when the lambda runs, so it reflects the conditions
                // at that moment rather than when the property was read.
                return new CreateCondPanel(() =>
                {
                    var pCtlCircleCalcCond = new CtlCircleCalcCond();
                    pCtlCircleCalcCond.InitData(this.CircleCalcCond);
                    return pCtlCircleCalcCond;
                });
            }
        }

        /// <summary>
        /// 演算処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.Circle;
            }
        }

        /// <summary>
        /// 様々な演算処理の名称（リソースファイル）
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_Circle";
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a freshly constructed instance, so the points and conditions of this
            // instance are not carried into it.
            return new CalcCircle();
        }

        /// <summary>
        /// 演算点が入力方式かを返す
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 演算点入力情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input is taken by form scope with all five InputTypeInfo options set;
                // CalcContactCircle uses element recall with only the last option set.
                return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true);
            }
        }

        /// <summary>
        /// 演算点をすべて指定する場合、true
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// 演算終了後、演算点の再入力が可能かを返す
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算実行前に画面に表示するかを指定する
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 原点表示制御
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算点を追加
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Points are appended with no limit or duplicate check, unlike CalcContactCircle,
            // which holds at most two entries; MaxCount reports the same unbounded range.
            this.CalcPointBuffer.Add(obj);
        }
        
        /// <summary>
        /// 要素リコールしているかを返す
        /// </summary>
        /// <param name="obj">判定要素</param>
        /// <returns>要素リコール可否</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base class decides first, and only if it accepts is the element type checked
            // against the four types registered in the constructor, so both must agree for a
            // recall.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            return this.ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 結果出力のタイプを取得する
        /// 直角直交
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 演算条件起動を表示するかをパラメータとして返す
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// データ削除を表示するかをパラメータとして返す
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 演算可能かを返す
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Counts the points GetCalcPoint yields from the live buffer; fewer than two keeps
                // the process from running, the same threshold MinCount reports.
                Calc2d.Element.IRPointArray2d calcPointArray = this.CalcPointBuffer.GetCalcPoint();
                if (calcPointArray.Length() >= 2)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 演算処理を実行する
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // The refinement steps run on this separate buffer, and entries go back into
                // CalcPointBuffer only after SetParameter, so an exception thrown earlier skips
                // that copy-back.
                CalcPointBuffer calcPointBuffer = new CalcPointBuffer(this);
                calcPointBuffer.Copy(this.CalcPointBuffer);
                calcPointBuffer.UpdataDrawCalcPoint();

                Calc2d.Element.IRPointArray2d calcPointArray = calcPointBuffer.GetCalcPoint();
                // First fit: the circle from all current points, then the standard deviation of
                // those points about its center; both feed the thresholds of the refinement steps
                // below.
                Calc2d.Element.Circle2d coord2Circle = Calc2d.Calc.Circle.Circle.Circle_PointArray.Calc(calcPointArray);
                Calc2d.Calc.StandardDeviation.Deviation standardDeviationData = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(calcPointArray, coord2Circle.CenterPoint);
                
                // The same bit-array info object is passed to both the removal and the expansion
                // step and re-read after each through CalcPoints with CoordinateMode, so the
                // second step starts from whatever state the first left in it.
                CalcPointBitArrayInfo calcPointBitArrayInfo = calcPointBuffer.GetCalcPointBitArrayInfo;
                //------------------------------------------------------------
                // 異常値削除を行っていた場合
                //------------------------------------------------------------
                if (this.CircleCalcCond.AbnormalRemoveCond.AbnormalRemoveFlag
                    && false == Calc2d.Element.JudgeConstant.IsZero(standardDeviationData.StandardDeviation))
                {
                    // The threshold is the absolute deviation times EffectiveDataRange around the
                    // first fit, e.g. deviation 0.02 with range 3 gives 0.06. The step is skipped
                    // when the deviation is zero, so no zero-width threshold is built. After
                    // removal the circle and deviation are fitted again from the remaining points.
                    CircleSigmaValueCheck circleSigmaValueCheck = new CircleSigmaValueCheck(
                        Math.Abs(standardDeviationData.StandardDeviation) * this.CircleCalcCond.AbnormalRemoveCond.EffectiveDataRange, coord2Circle);
                    calcPointBuffer.RemoveUbnormalPoints(circleSigmaValueCheck, calcPointBitArrayInfo);
                    calcPointArray = calcPointBitArrayInfo.CalcPoints(this.CoordinateMode);
                    coord2Circle = Calc2d.Calc.Circle.Circle.Circle_PointArray.Calc(calcPointArray);
                    standardDeviationData = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(calcPointArray, coord2Circle.CenterPoint);
                }
                //------------------------------------------------------------
                // 計測器から入力された場合のみ、自動拡張が有効
                //------------------------------------------------------------
                if (this.CircleCalcCond.AutoExpansionCond.AutoExpansionFlag && this.CalcPointBuffer.IsAllInputFormScope)
                {
                    // Runs only when the flag is set and every entry of the live buffer was input
                    // by form scope. The threshold uses the circle and deviation left after any
                    // outlier removal, e.g. deviation 0.01 with range 2 gives 0.02.
                    CircleSigmaValueCheck circleSigmaValueCheck = new CircleSigmaValueCheck(
                        Math.Abs(standardDeviationData.StandardDeviation) * this.CircleCalcCond.AutoExpansionCond.EffectiveDataRange, coord2Circle);
                    calcPointBuffer.AutoExpandCalcPoint(circleSigmaValueCheck, calcPointBitArrayInfo); // 計算点の自動拡張を行います
                    calcPointArray = calcPointBitArrayInfo.CalcPoints(this.CoordinateMode);
                    coord2Circle = Calc2d.Calc.Circle.Circle.Circle_PointArray.Calc(calcPointArray);
                    standardDeviationData = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(calcPointArray, coord2Circle.CenterPoint);
                }
                //------------------------------------------------------------
                // 補正後の形状をもとに最大・最小を行っていた場合
                //------------------------------------------------------------
                if (this.CircleCalcCond.MaxMinCond.MaxMinFlag)
                {
                    // Only the deviation is recomputed, from the points CalcPointBothEnd returns
                    // and about the center already fitted. The circle is not fitted again, so
                    // SetParameter gets the refined circle together with this deviation.
                    calcPointArray = calcPointBuffer.CalcPointBothEnd;
                    standardDeviationData = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(calcPointArray, coord2Circle.CenterPoint);
                }
                SetParameter(coord2Circle, standardDeviationData);

                // Copy-back walks the live buffer by index and expects the working copy to keep
                // the same order. Only form-scope results receive the refined data; other entries
                // are left as they were.
                for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                {
                    if (this.CalcPointBuffer[i] is IFormScopeResult)
                    {
                        this.CalcPointBuffer[i].Copy(calcPointBuffer[i]);
                    }
                }
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                string logID = string.Empty;
                // Each known circle-fit or deviation error code maps to its own log ID; any other
                // code leaves logID empty and is still rethrown as TimsErrorException with ex
                // passed along.
                if (ex.ErrorCode.Equals(Calc2d.Calc.Circle.Circle.CalcCircleErrorCode_Circle.NoCalc))
                {//点がない
                    logID = "E0112300";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Circle.Circle.CalcCircleErrorCode_Circle.NoEffectData))
                {//有効数値なし
                    logID = "E0112301";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Circle.Circle.CalcCircleErrorCode_Circle.DataOverFlow))
                {//データオーバーフロー(中心点のX,Z座標)
                    logID = "E0112302";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Circle.Circle.CalcCircleErrorCode_Circle.DataUnderFlow))
                {//データアンダーフロー(中心点のX,Z座標)
                    logID = "E0112303";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataUnderFlow))
                {//データアンダーフロー(標準偏差)
                    logID = "E0112304";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataOverFlow))
                {//データオーバーフロー(標準偏差)
                    logID = "E0112305";
                }
                throw new TimsErrorException(logID, ex);
            }
        }

        /// <summary>
        /// 説明キー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }


        public override string InfoLogId
        {
            get
            {
                return "I0112300";
            }
        }

        /// <summary>
        /// プロセスフォームを入力後自動処理できるかを返す
        /// （演算条件を設定する必要がある場合は、falseを返却する）
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region ICalcOneElementProcessメンバ
        public int MinCount
        {
            get
            {
                // Matches the IsExecute threshold of two points; MaxCount of int.MaxValue leaves
                // the number of points unbounded, as AddCalcPoint does.
                return 2;
            }
        }

        public int MaxCount
        {
            get
            {
                return int.MaxValue;
            }
        }

        public Calc2d.Calc.JudgeElement.ElementType JudgeElementType
        {
            get
            {
                return Calc2d.Calc.JudgeElement.ElementType.Circle;
            }
        }
        #endregion

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607040100;
            }
        }


        #region バージョン履歴
        /// <summary>
        /// バージョンを更新する
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            //バージョン1.7.2.0より以前に作成された給紙部品の場合
            if (oVersionInfo.IsOld(E_DocumentVersion.v1_7_2_0))
            {//段位置線演算フォーム生成処理のパラメータチェックを変更したため追加する
                // For documents older than v1_7_2_0 the profile-line parameter and its dimension
                // line are hidden, and its drawing info is reset from a new profile-line drawing
                // built on Coord1Circle. base.UpdateVersion runs first, so these settings are
                // applied after the base adjustments.
                this.ParameterList[E_ParameterType.ProfileLine].Visible = false;

                this.ParameterList[E_ParameterType.ProfileLine].DimensionLineVisibled = false;
                // The cast on the next line requires DimensionLineDraw to already be a
                // DimensionLineDrawProfileLine, otherwise it throws InvalidCastException.
                this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawProfileLine(this.Coord1Circle));
                ((DimensionLineDrawProfileLine)this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw).LinePosiCalcFlg = true;
            }
        }

        /// <summary>
        /// 演算後にバージョンを更新する
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            //バージョン1.7.2.0より以前に作成された給紙部品の場合
            if (oVersionInfo.IsOld(E_DocumentVersion.v1_7_2_0))
            {
                try
                {
                    // Runs only after recalculation and only for the same old documents; only
                    // TimsErrorException is caught, so any other exception still propagates.
                    this.SetProfileLineParameter(); //段位置演算フォーム生成処理（HolePosiFromCircle）
                }
                catch (TimsErrorException)
                {
                    //エラー時は演算できているつもりなので、エラーログが出ないようにエラーを捨てる
                }
            }
        }
        #endregion
    }
}
