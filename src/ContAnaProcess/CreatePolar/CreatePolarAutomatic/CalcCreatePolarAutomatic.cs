/*
 * Builds polar coordinate data from calculation points selected over a whole form. CalcExecute
 * optionally applies a lambda-s filter, fits a circle to the points, converts them to polar data
 * about the circle's center through CalcARData, and records the discontinuities and origin in
 * ResultPolarCoordinateInfo. Execute then optionally smooths the result and stores the points
 * there too. Error codes from the calculation layer, carried by TimsCalcException, are mapped to
 * message IDs and rethrown as TimsErrorException. The overridden properties fix the UI behaviour,
 * such as the three-point minimum, a single buffered input, no reentry and a fixed form.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing;
using Brasanor.Selrazo.Calc2d.Calc.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Circle.Circle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarAutomatic
{
    /// <summary>
    /// 算出極座標
    /// </summary>
    [Serializable()]
    public class CalcCreatePolarAutomatic : CreatePolarElement
    {
        /// <summary>
        /// 要素ラベル名：要素ラベルの種別
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.PolarData; }
        }

        #region Constructor

        /// <summary>
        /// 算出極座標
        /// </summary>
        public CalcCreatePolarAutomatic()
            : base()
        {
        }
        #endregion

        #region Override Property

        /// <summary>
        /// プロセス実行確認
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // The process can run only when the selected form number is nonzero.
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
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
        /// プロセス種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CreatePolarAutomatic; }
        }

        /// <summary>
        /// リソースキー：解析処理名
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_SetAuto"; }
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
        /// 解析処理をコピーする
        /// </summary>
        /// <returns>コピー結果</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance in its default state; nothing is carried over from this
            // instance.
            return new CalcCreatePolarAutomatic();
        }

        /// <summary>
        /// 計算点入力可否
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 計算点入力情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Built anew on each read with FormScope input; the meaning of the boolean flags is
            // defined by InputTypeInfo.
            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }

        /// <summary>
        /// フォームのすべての要素を対象とする
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// プロセス再入制御
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算実行前の要素表示の制御
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 原点の表示制御
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算点の追加
        /// </summary>
        /// <param name="obj">計算点入力結果</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Clearing first keeps exactly one input in the buffer, so a new scope selection
            // replaces the previous one; CalcExecute depends on this when it reads
            // CalcPointList[0].
            CalcPointBuffer.Clear();
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素の再呼出し可否
        /// </summary>
        /// <param name="obj">対象プロセス</param>
        /// <returns>再呼出し可否</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>
        /// 計算結果の抽出形態
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 条件パネルの変更可否
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// データ削除の実施可否
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算実行の実施可否
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // The cast assumes GetCalcPoint returns an IRPointArray2d, and it throws
                // InvalidCastException otherwise.
                IRPointArray2d oCalcPoints = (IRPointArray2d)CalcPointBuffer.GetCalcPoint();
                // A circle needs at least three points; with two points this returns false and
                // execution stays disabled.
                if (oCalcPoints.Length() >= 3)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        private PointArray2d CalcExecute()
        {
            string strErr;
            try
            {
                IRPointArray2d oCalcPoints = (IRPointArray2d)CalcPointBuffer.GetCalcPoint();

                CreatePolarCond.E_FilterType oFormType = CreatePolarCond.FilterType;
                // The lambda-s filter acts on the raw points before the circle fit, whereas
                // smoothing acts on the polar data afterwards in Execute; with None neither stage
                // runs.
                if(oFormType == CreatePolarCond.E_FilterType.LambdaSfilter)
                {
                    // RSpline uses the robust variant with both the bend and robust coefficients;
                    // any other lambda-s type uses the plain spline with the bend coefficient
                    // only, which is still read from RobustSplineCond.
                    if(CreatePolarCond.LambdaSFilterCond.TypeCond.Type == ContAna.ContAnaCond.SingleItem.LambdaSFilterType.LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
                    {
                        oCalcPoints = LSFilter_PointArray.CalcLSFilterRobust(CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                                                             CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                                                             CreatePolarCond.LambdaSFilterCond.RobustSplineCond.RobustCoef,
                                                                             oCalcPoints);
                    }
                    else
                    {
                        oCalcPoints = LSFilter_PointArray.CalcLSFilterSpline(CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                                                             CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                                                             oCalcPoints);
                    }
                }
                
                // The fitted circle's center becomes the polar origin for the conversion below and
                // for OriginPoint.
                Circle2d oCircle2d = Circle_PointArray.Calc(oCalcPoints);
                PointArray2dMaker oPolarCoordinateData = CalcARData(oCircle2d.CenterPoint, oCalcPoints);

                // The discontinuities come from the single buffered input that AddCalcPoint keeps.
                ResultPolarCoordinateInfo.DiscontinuityPointData.Copy(CalcPointBuffer.CalcPointList[0].MakeDiscontinuityList());
                ResultPolarCoordinateInfo.OriginPoint.Copy(oCircle2d.CenterPoint);
                return (PointArray2d)oPolarCoordinateData.PointsArray();
            }
            catch (TimsCalcException oIgnore)
            {
                // Each listed circle or lambda-s error code maps to its own message ID; a code not
                // in the list leaves strErr empty and is still rethrown with that empty ID.
                strErr = string.Empty;
                if (oIgnore.ErrorCode.Equals(CalcCircleErrorCode_Circle.NoCalc)) { strErr = "E0118000"; }
                else if (oIgnore.ErrorCode.Equals(CalcCircleErrorCode_Circle.NoEffectData)) { strErr = "E0118001"; }
                else if (oIgnore.ErrorCode.Equals(CalcCircleErrorCode_Circle.DataOverFlow)) { strErr = "E0118002"; }
                else if (oIgnore.ErrorCode.Equals(CalcCircleErrorCode_Circle.DataUnderFlow)) { strErr = "E0118003"; }
                else if (oIgnore.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.StartEndOverData)) { strErr = "E0118005"; }
                else if (oIgnore.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.LSFilterError)) { strErr = "E0118006"; }
                else if (oIgnore.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error1Dto2D)) { strErr = "E0118007"; }
                else if (oIgnore.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error2Dto1D)) { strErr = "E0118008"; }
                // The calculation exception is kept as the inner exception.
                throw new TimsErrorException(strErr, oIgnore);
            }
        }

        /// <summary>
        /// 開始
        /// </summary>
        protected override void Execute()
        {
            string strErr;
            try
            {
                IRPointArray2d oPolarCoordinateData = CalcExecute();

                //スムージングフィルタ条件が設定されている場合はスムージング処理を行います。
                CreatePolarCond.E_FilterType oFormType = CreatePolarCond.FilterType;
                // Smoothing runs on the polar data returned by CalcExecute, not on the raw points.
                if (oFormType == CreatePolarCond.E_FilterType.Smoothing)
                {
                    SmoothingPolarCond oSmoothingCond = (SmoothingPolarCond)CreatePolarCond.SmoothingPolarCond;
                    oPolarCoordinateData = CalcSmoothing.Smoothing(oSmoothingCond, oPolarCoordinateData);
                }

                // The cast requires the smoothing result to be a PointArray2d.
                ResultPolarCoordinateInfo.Points = (PointArray2d)oPolarCoordinateData;
            }
            catch (TimsErrorException) { throw; }
            catch (TimsCalcException oIgnore)
            {
                // Only a TimsCalcException reaches here, such as one from smoothing; a
                // TimsErrorException already mapped by CalcExecute passes through the earlier
                // catch unchanged. Only ParameterError gets an ID, and any other code gives an
                // empty one.
                strErr = string.Empty;
                if (oIgnore.ErrorCode.Equals(CalcPointArrayErrorCode_Smoothing.ParameterError)) { strErr = "E0118004"; }

                throw new TimsErrorException(strErr, oIgnore);
            }
        }

        /// <summary>
        /// 説明メッセージ(リソースキー)
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SelectCreateScope"; }
        }

        /// <summary>
        /// オリジナル計算前の整合性確認
        /// </summary>
        protected override void PreCalcOriginal()
        {
            // The check before calculation is delegated to CheckEnableCreatePolar for this
            // process's form.
            CheckEnableCreatePolar(FormNumber);
        }

        /// <summary>
        /// 情報メッセージID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118000"; }
        }
        /// <summary>
        /// フォーム変更不可
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }
        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607110100; }
        }

        /// <summary>
        /// プロセス継続判定
        /// <para>上流の工程変更により正常動作が保障されない場合は上流のプロセス情報を返す</para>
        /// <para>正常動作が保障される場合は、空のリストを返す</para>
        /// </summary>
        /// <param name="oProcessList">プロセスリスト</param>
        /// <param name="oRemoveFormInfo">形態データ情報パネルで削除した情報</param>
        /// <param name="oRemoveCoordinateInfo">座標解析、座標演算パネルで削除した情報</param>
        /// <returns>依存関係</returns>
        public override bool DependenceCheck(System.Collections.Generic.List<BaseContAnaProcess> oProcessList, ContAnaFormData.ContAnaData.RemoveFormInfo oRemoveFormInfo, ContAnaFormData.ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // Even when the base finds no dependence, this process counts as dependent if its
            // form's polar data was removed. For example, base false and PolarList[2] true for
            // form 2 adds this process and returns true.
            bool blnResult = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            if (!blnResult)
            {
                if (oRemoveFormInfo.PolarList[FormNumber])
                {
                    oProcessList.Add(this);
                    blnResult = true;
                }
            }

            // Whenever this process ends up in the list, whether added here or by the base, its
            // form's polar entry is marked removed so that later checks over the list see that
            // removal.
            if (oProcessList.Contains(this))
            {
                oRemoveFormInfo.PolarList[FormNumber] = true;
            }

            return blnResult;
        }

        internal override void CheckApplyContAna(Document.Elements.IFormData oSelectFormData)
        {
            // Refuses to apply to a form that already has polar coordinate info, raising E0125407.
            if (ContAnaFormData.ContAnaData.ContAnaManager.HasPolarCoordInfo(oSelectFormData))
            {
                throw new TimsErrorException("E0125407");
            }
        }

        /// <summary>
        /// Loaded once from the resource stored alongside this type and shared by all instances.
        /// </summary>
        static Icon moIcon = new Icon(typeof(CalcCreatePolarAutomatic), "CalcCreatePolarAutomatic.ico");
    }
}
