/*
 * Computes an automatic coordinate system, an origin and a direction vector held in a working
 * Coord2dInfo. It does this by running up to three adjustments in the order of the
 * E_AutoCoordSysControlWizardStep values: a reference-point shift, a reference-line rotation and
 * an iterative least-squares fit. Each adjustment rewrites the working origin or vector, and the
 * collation data is converted through that working coordinate system every time it is extracted,
 * so each step sees the result of the steps before it. Execute builds its own collation data and
 * copies each step's result into the settings' Coord2dInfo, while StepExecute takes collation data
 * from the caller and can stop after a chosen step. The least-squares step hands its work to a
 * BestFitCalc, whose progress and end events store the result and error code and set CalcEnd, the
 * flag that gates ResultCoord2dInfo.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// 座標系自動設定の計算処理クラス
    /// </summary>
    class CalcAutoCoordSysSetting
    {
        #region 変数
        /// <summary>ログ記録オブジェクト取得</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>測定条件</summary>
        private FormDataContAna moFormData;

        /// <summary>座標系自動設定情報</summary>
        private AutoCoordSysInfo moAutoCoordSysInfo;

        /// <summary>結果の座標系情報</summary>
        private Brasanor.Selrazo.Calc2d.Element.Coord2dInfo moCalcCoord2Info;

        /// <summary>照合設計データ</summary>
        private Brasanor.Selrazo.Calc2d.Element.PointArray2d moCollationData;

        /// <summary>最小二乗法演算進捗表示パネル</summary>
        private FrmBestFitCalc moFormBestFitProgress;

        /// <summary>最小二乗法演算クラス</summary>
        private Brasanor.Selrazo.Calc2d.PFEval.BestFit.BestFitCalc moBestFitCalc;

        /// <summary>最小二乗法演算結果コード</summary>
        private Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode moBestFitErrorCode;

        /// <summary>最小二乗法演算結果</summary>
        private BestFitResult moBestFitResult;

        /// <summary>演算終了フラグ</summary>
        internal bool CalcEnd;

        /// <summary>最小二乗法演算進捗通知</summary>
        internal EventHandler<BestFitProgEventArgs> OnBestFitProgress;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFormData">測定条件</param>
        internal CalcAutoCoordSysSetting(FormDataContAna oFormData)
        {
            // The automatic coordinate settings are read from the form data itself, and the
            // working coordinate system starts as a fresh Coord2dInfo that the adjustment steps
            // later rewrite.
            this.moFormData = oFormData;
            this.moAutoCoordSysInfo = oFormData.AutoCoordSysInfo;
            this.moCalcCoord2Info = new Brasanor.Selrazo.Calc2d.Element.Coord2dInfo();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFromData">測定条件</param>
        /// <param name="oAutoCoordSysInfo">座標系自動設定情報</param>
        internal CalcAutoCoordSysSetting(FormDataContAna oFromData, AutoCoordSysInfo oAutoCoordSysInfo)
        {
            // Same as the other constructor, except that the automatic coordinate settings are
            // passed in separately, so they need not be the ones held in
            // oFromData.AutoCoordSysInfo.
            this.moFormData = oFromData;
            this.moAutoCoordSysInfo = oAutoCoordSysInfo;
            this.moCalcCoord2Info = new Brasanor.Selrazo.Calc2d.Element.Coord2dInfo();
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 二次元座標情報を取得する
        /// </summary>
        internal Brasanor.Selrazo.Calc2d.Element.Coord2dInfo ResultCoord2dInfo
        {
            // Returns null while CalcEnd is false, so callers get the working coordinate system
            // only after Execute, StepExecute or OnCalcEnd has set the flag.
            get { return this.CalcEnd ? this.moCalcCoord2Info : null; }
        }

        /// <summary>
        /// BestFit演算の演算結果コードを取得する
        /// </summary>
        internal Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode BestFitErrorCode
        {
            // Written only by OnCalcEnd and never reset, so it holds the enum's default until a
            // least-squares calculation reports its end, and afterwards the code of the most
            // recent run.
            get { return this.moBestFitErrorCode; }
        }
        #endregion
        #region 非公開メソッド
        #region Execute
        /// <summary>
        /// 実行
        /// </summary>
        internal void Execute()
        {
            // Runs every enabled step on collation data it builds itself, and publishes each
            // step's result into the settings' Coord2dInfo as soon as that step finishes.
            moTimsLog.Debug("Execute AutoCoordSysSetting");

            // Both the settings' coordinate system and the working one are reset to origin (0, 0)
            // and direction (1, 0), so each run starts from the identity rather than from the
            // previous result.
            this.CalcEnd = false;
            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint = new Brasanor.Selrazo.Calc2d.Element.Point2d(0.0, 0.0);
            this.moAutoCoordSysInfo.Coord2dInfo.RWVector = new Brasanor.Selrazo.Calc2d.Element.Vector2d(1.0, 0.0);
            this.moCalcCoord2Info.RWOriginPoint = new Brasanor.Selrazo.Calc2d.Element.Point2d(0.0, 0.0);
            this.moCalcCoord2Info.RWVector = new Brasanor.Selrazo.Calc2d.Element.Vector2d(1.0, 0.0);

            // 照合設計データを作成する
            moCollationData = MakeAutoCoordSysData.MakeCollationData(this.moFormData, this.moAutoCoordSysInfo, true);
            // With no collation data there is nothing to match against, so the run ends at once
            // with CalcEnd set and the result left at the identity set above.
            if (moCollationData == null)
            {
                this.CalcEnd = true;
                return;
            }

            // Enum.GetValues yields the steps in ascending order of their numeric values, and that
            // order fixes the order in which the adjustments run. A step whose execute flag is off
            // is skipped, and the loop goes on to the next one.
            foreach (E_AutoCoordSysControlWizardStep oStep in Enum.GetValues(typeof(E_AutoCoordSysControlWizardStep)))
            {
                switch (oStep)
                {
                    case E_AutoCoordSysControlWizardStep.BasisPoint:
                        if (this.moAutoCoordSysInfo.PointAdjustExecute)
                        {
                            // PointAdjust only moves the working origin, so only the origin's X
                            // and Z are copied into the settings.
                            this.PointAdjust();
                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.X = this.moCalcCoord2Info.OriginPoint.X;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.Z = this.moCalcCoord2Info.OriginPoint.Z;
                        }
                        break;
                    case E_AutoCoordSysControlWizardStep.BasisLine:
                        if (this.moAutoCoordSysInfo.LineAdjustExecute)
                        {
                            // LineAdjust moves the origin and turns the vector, or leaves both
                            // unchanged when the two lines are parallel, so both are copied.
                            this.LineAdjust();
                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.X = this.moCalcCoord2Info.OriginPoint.X;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.Z = this.moCalcCoord2Info.OriginPoint.Z;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWVector.X = this.moCalcCoord2Info.Vector.X;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWVector.Z = this.moCalcCoord2Info.Vector.Z;
                        }
                        break;
                    case E_AutoCoordSysControlWizardStep.BestFit:
                        // The fit's settings and input profiles are built first. With the dialog
                        // enabled, BestFit blocks until the dialog closes and throws on cancel,
                        // MaximumCount or StepLimit, so the copy below runs only when none of
                        // those occurred.
                        if (this.moAutoCoordSysInfo.BestFitExecute)
                        {
                            // 最小二乗法演算：演算処理前のデータ加工
                            BestFitPreData oPreData = this.BestFitPreprocess();

                            // 最小二乗法演算：演算処理　→　演算後処理
                            this.BestFit(oPreData, true);

                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.X = this.moCalcCoord2Info.OriginPoint.X;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWOriginPoint.Z = this.moCalcCoord2Info.OriginPoint.Z;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWVector.X = this.moCalcCoord2Info.Vector.X;
                            this.moAutoCoordSysInfo.Coord2dInfo.RWVector.Z = this.moCalcCoord2Info.Vector.Z;
                        }
                        break;
                    default:
                        // A step value added to the enum without a case here stops the run with
                        // NotImplementedException.
                        throw new NotImplementedException("The step is not implimented.");
                }
            }

            // Reached only when every step finished without throwing; an exception from any step
            // leaves CalcEnd false.
            this.CalcEnd = true;
        }
        #endregion

        #region StepExecute
        /// <summary>
        /// 実行(状態を確認しながら実行)
        /// </summary>
        /// <param name="iStepExec">実行STEP</param>
        /// <param name="oCollationData">照合データ</param>
        internal void StepExecute(int iStepExec, PointArray2d oCollationData)
        {
            // Unlike Execute, this resets only the working coordinate system, uses the caller's
            // collation data and never writes into the settings' Coord2dInfo, so results must be
            // read through ResultCoord2dInfo.
            moTimsLog.Debug("StepExecute AutoCoordSysSetting");

            this.CalcEnd = false;
            this.moCalcCoord2Info.RWOriginPoint = new Brasanor.Selrazo.Calc2d.Element.Point2d(0.0, 0.0);
            this.moCalcCoord2Info.RWVector = new Brasanor.Selrazo.Calc2d.Element.Vector2d(1.0, 0.0);

            this.moCollationData = oCollationData;      // 照合データを保持
            if (this.moCollationData == null)
            {
                this.CalcEnd = true;
                return;
            }

            foreach (E_AutoCoordSysControlWizardStep oStep in Enum.GetValues(typeof(E_AutoCoordSysControlWizardStep)))
            {
                switch (oStep)
                {
                    case E_AutoCoordSysControlWizardStep.BasisPoint:
                        if (this.moAutoCoordSysInfo.PointAdjustExecute)
                        {
                            this.PointAdjust();
                        }
                        break;
                    case E_AutoCoordSysControlWizardStep.BasisLine:
                        if (this.moAutoCoordSysInfo.LineAdjustExecute)
                        {
                            this.LineAdjust();
                        }
                        break;
                    case E_AutoCoordSysControlWizardStep.BestFit:
                        // Passing false runs the fit without the progress dialog. BestFit then
                        // only calls Calculate, and on success OnCalcEnd applies the result rather
                        // than this method.
                        if (this.moAutoCoordSysInfo.BestFitExecute)
                        {
                            // 最小二乗法演算：演算処理前のデータ加工
                            BestFitPreData oPreData = this.BestFitPreprocess();
                            // 最小二乗法演算：演算処理　→　演算後処理
                            this.BestFit(oPreData, false);
                        }
                        break;
                    default:
                        throw new NotImplementedException("The step is not implimented.");
                }

                // iStepExec is compared with the enum's numeric value: steps run in order up to
                // and including the matching one, and then the loop stops. If no value matches,
                // every step runs and this method leaves CalcEnd false.
                if ((int)oStep == iStepExec)
                {
                    // When the step that stopped the loop is an enabled fit, setting CalcEnd is
                    // left to OnCalcEnd once the calculator reports its end; otherwise the
                    // adjustments are complete and CalcEnd is set here.
                    if (oStep == E_AutoCoordSysControlWizardStep.BestFit && this.moAutoCoordSysInfo.BestFitExecute)
                    {
                        break;
                    }
                    else
                    {
                        this.CalcEnd = true;
                        break;
                    }
                }
            }
        }
        #endregion
        #region Stop
        /// <summary>
        /// 測定を強制終了する
        /// </summary>
        internal void Stop()
        {
            // Only the least-squares calculation can be interrupted; before BestFit has created a
            // calculator, this call does nothing beyond logging.
            moTimsLog.Debug("Stop AutoCoordSysSetting - BestFit");

            if (moBestFitCalc != null)
            {
                moBestFitCalc.Stop();
            }
        }
        #endregion

        #region GetCalcBasisPoints
        /// <summary>
        /// 設計データの演算用データを取得する
        /// </summary>
        /// <param name="eCalcRangeType">演算範囲</param>
        /// <param name="dCalcRange">演算範囲（％）</param>
        /// <returns>演算結果</returns>
        private IRPFEvalPointArray2d GetCalcBasisPoints(E_CalcRangeType eCalcRangeType, Double dCalcRange)
        {
            // The design points are taken in their own coordinates with no transform, so they stay
            // fixed while the collation data is moved by each adjustment.
            IRPFEvalPointArray2d oFormDataPFEvalPoints = this.moAutoCoordSysInfo.BasisFormDataPFEvalPoints;

            // Each range type maps to one PFEval extraction mode, and dCalcRange is passed on
            // unchanged as a percentage. An unknown type raises ArgumentOutOfRangeException.
            switch (eCalcRangeType)
            {
                case E_CalcRangeType.AllPoints:
                    return PFEvalPointArray2d.PointExtraction(oFormDataPFEvalPoints, E_PFEvalGetElementType.All, dCalcRange);
                case E_CalcRangeType.BeginHalf:
                    return PFEvalPointArray2d.PointExtraction(oFormDataPFEvalPoints, E_PFEvalGetElementType.Begin, dCalcRange);
                case E_CalcRangeType.LatterHalf:
                    return PFEvalPointArray2d.PointExtraction(oFormDataPFEvalPoints, E_PFEvalGetElementType.End, dCalcRange);
                case E_CalcRangeType.Center:
                    return PFEvalPointArray2d.PointExtraction(oFormDataPFEvalPoints, E_PFEvalGetElementType.Middle, dCalcRange);
                case E_CalcRangeType.BothEnds:
                    return PFEvalPointArray2d.PointExtraction(oFormDataPFEvalPoints, E_PFEvalGetElementType.BothSide, dCalcRange);
                default:
                    throw new ArgumentOutOfRangeException("eCalcRangeType");
            }
        }
        #endregion

        #region GetCalcCollationPoints
        /// <summary>
        /// 照合設計データの演算用データを取得する
        /// </summary>
        /// <param name="eCalcRangeType">演算範囲</param>
        /// <param name="dCalcRange">演算範囲（％）</param>
        /// <returns>演算結果</returns>
        private IRPointArray2d GetCalcCollationPoints(E_CalcRangeType eCalcRangeType, Double dCalcRange)
        {
            // Overload for callers that do not need the scope indices; the local array is
            // discarded after the call.
            int[] iScopeIndex = null;
            return GetCalcCollationPoints(eCalcRangeType, dCalcRange, ref iScopeIndex);
        }

        /// <summary>
        /// 照合設計データの演算用データを取得する
        /// </summary>
        /// <param name="eCalcRangeType">演算範囲</param>
        /// <param name="dCalcRange">演算範囲（％）</param>
        /// <param name="iScopeIndex">分割数座標</param>
        /// <returns>演算結果</returns>
        private IRPointArray2d GetCalcCollationPoints(E_CalcRangeType eCalcRangeType, Double dCalcRange, ref int[] iScopeIndex)
        {
            // 照合データのC1(ローカル)座標をC2(カレント)座標に変換
            PointArray2d oCalcCollationData =
                Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.moCalcCoord2Info, this.moCollationData);

            // The collation data has just been converted from C1 to C2 through the working
            // coordinate system, so every call reflects the origin and vector set by earlier
            // steps. The range choice mirrors GetCalcBasisPoints, and only BothEnds forwards
            // iScopeIndex to PointExtraction.
            switch (eCalcRangeType)
            {
                case E_CalcRangeType.AllPoints:
                    return PointArray2d.PointExtraction(oCalcCollationData, Brasanor.Selrazo.Calc2d.Element.E_PointArrayGetElementType.All, dCalcRange);
                case E_CalcRangeType.BeginHalf:
                    return PointArray2d.PointExtraction(oCalcCollationData, Brasanor.Selrazo.Calc2d.Element.E_PointArrayGetElementType.Begin, dCalcRange);
                case E_CalcRangeType.LatterHalf:
                    return PointArray2d.PointExtraction(oCalcCollationData, Brasanor.Selrazo.Calc2d.Element.E_PointArrayGetElementType.End, dCalcRange);
                case E_CalcRangeType.Center:
                    return PointArray2d.PointExtraction(oCalcCollationData, Brasanor.Selrazo.Calc2d.Element.E_PointArrayGetElementType.Middle, dCalcRange);
                case E_CalcRangeType.BothEnds:
                    return PointArray2d.PointExtraction(oCalcCollationData, Brasanor.Selrazo.Calc2d.Element.E_PointArrayGetElementType.BothSide, dCalcRange, ref iScopeIndex);
                default:
                    throw new ArgumentOutOfRangeException("eCalcRangeType");
            }
        }
        #endregion

        #region PointAdjust
        /// <summary>
        /// 基準点調整
        /// </summary>
        private void PointAdjust()
        {
            // Finds the same kind of reference point in the design data and in the transformed
            // collation data, then shifts the working origin by the difference between them.
            List<Point2d> oPoints;

            Point2d oBasisPoint = null;             // 基準点
            Point2d oNewOriginPoint = null;         // 新しい原点

            string strMessage = string.Empty;
            try
            {
                // 設計データの基準点を算出する
                {
                    // The Minimum cases take element 1 and the Maximum cases take element 0 of the
                    // list returned by CalcWithDirX or CalcWithDirZ, while Centroid computes a
                    // single point from the whole selection.
                    IRPointArray2d oDesignPoints = (IRPointArray2d)GetCalcBasisPoints(moAutoCoordSysInfo.PointAdjustCalcRangeType, moAutoCoordSysInfo.PointAdjustCalcRange);
                    switch (moAutoCoordSysInfo.PointAdjustType)
                    {
                        case E_PointAdjustType.XDirectionMinimumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oDesignPoints);
                            oBasisPoint = oPoints[1];
                            break;
                        case E_PointAdjustType.XDirectionMaximumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oDesignPoints);
                            oBasisPoint = oPoints[0];
                            break;
                        case E_PointAdjustType.ZDirectionMinimumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oDesignPoints);
                            oBasisPoint = oPoints[1];
                            break;
                        case E_PointAdjustType.ZDirectionMaximumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oDesignPoints);
                            oBasisPoint = oPoints[0];
                            break;
                        case E_PointAdjustType.Centroid:
                            oBasisPoint = Brasanor.Selrazo.Calc2d.Calc.Point.Point.Point_PointArray.Calc(oDesignPoints);
                            break;
                    }
                }

                // 照合設計データに指定した座標の基準点(同一座標レコードが検索された場合は後ろからを検出する)を算出する
                {
                    // The same range and point type are applied to the collation data in current
                    // coordinates, so the two points found are directly comparable.
                    IRPointArray2d oCollationDesignPoints = GetCalcCollationPoints(moAutoCoordSysInfo.PointAdjustCalcRangeType, moAutoCoordSysInfo.PointAdjustCalcRange);
                    switch (moAutoCoordSysInfo.PointAdjustType)
                    {
                        case E_PointAdjustType.XDirectionMinimumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oCollationDesignPoints);
                            oNewOriginPoint = oPoints[1];
                            break;
                        case E_PointAdjustType.XDirectionMaximumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirX(oCollationDesignPoints);
                            oNewOriginPoint = oPoints[0];
                            break;
                        case E_PointAdjustType.ZDirectionMinimumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oCollationDesignPoints);
                            oNewOriginPoint = oPoints[1];
                            break;
                        case E_PointAdjustType.ZDirectionMaximumPoint:
                            oPoints = Calc2d.Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.CalcWithDirZ(oCollationDesignPoints);
                            oNewOriginPoint = oPoints[0];
                            break;
                        case E_PointAdjustType.Centroid:
                            oNewOriginPoint = Brasanor.Selrazo.Calc2d.Calc.Point.Point.Point_PointArray.Calc(oCollationDesignPoints);
                            break;
                    }
                }
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // Error codes for too many or too few points are mapped to message texts. Any
                // other calculation code keeps an empty message but is still wrapped under
                // E0122600.
                if (ex.ErrorCode.Equals(Calc2d.Calc.Point.MaxMinPoint.CalcPointErrorCode_MaxMinPoint.DataOverFlow))
                {
                    strMessage = ResManager.GetErrString("E0110500");
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Point.MaxMinPoint.CalcPointErrorCode_MaxMinPoint.DataUnderFlow))
                {
                    strMessage = ResManager.GetErrString("E0110501");
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataOverFlow))
                {
                    strMessage = ResManager.GetErrString("E0110000");
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataUnderFlow))
                {
                    strMessage = ResManager.GetErrString("E0110001");
                }
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122600", ex, strMessage);
            }
            catch (Calc2d.Element.Exception.ElementException ex)
            {
                // An extraction range that holds too few points surfaces as WrongRange and gets
                // the same too-few-points text used for the point calculation.
                if (ex.ErrorCode.Equals(Calc2d.Element.Exception.CalcElementErrorCode.WrongRange))
                {
                    strMessage = ResManager.GetErrString("E0110001");
                }
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122600", ex, strMessage);
            }

            // 座標系情報の算出
            Point2d oOffsetPoint = new Point2d(oNewOriginPoint.X - oBasisPoint.X, oNewOriginPoint.Z - oBasisPoint.Z);
            // The offset is the collation point minus the design point; for example, collation (3,
            // 7) and design (2, 5) give (1, 2). That offset is converted from C2 to C1 through the
            // working coordinate system and becomes the new origin.
            Point2d oOffsetPointC2 = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(this.moCalcCoord2Info, oOffsetPoint);

            this.moCalcCoord2Info.RWOriginPoint = oOffsetPointC2;
        }
        #endregion

        #region LineAdjust
        /// <summary>
        /// 基準線調整
        /// </summary>
        private void LineAdjust()
        {
            // 基準線直線を算出する（設計データ）
            Line2d oBasisDesignLine;
            // Builds one line from the design points and another from the collation points, then
            // rotates the working coordinate system about their crossing point by the angle
            // between the two lines.
            Line2d oBasisCollationLine;
            Point2d oAngleOriginPoint;

            string strMessage = string.Empty;
            try
            {
                // 設計データ
                IRPointArray2d oNominalPoints = (IRPointArray2d)GetCalcBasisPoints(moAutoCoordSysInfo.LineAdjustCalcRangeType, moAutoCoordSysInfo.LineAdjustCalcRange);
                // Both lines are computed from the extracted points. Their error codes for too
                // many, too few, invalid or coincident points are translated in the catch below.
                oBasisDesignLine = Calc2d.Calc.Line.Line.Line_PointArray.Calc(oNominalPoints);

                // 照合設計データ
                IRPointArray2d oCollationDesignPoints = GetCalcCollationPoints(moAutoCoordSysInfo.LineAdjustCalcRangeType, moAutoCoordSysInfo.LineAdjustCalcRange);
                oBasisCollationLine = Calc2d.Calc.Line.Line.Line_PointArray.Calc(oCollationDesignPoints);

                // 原点
                oAngleOriginPoint = Calc2d.Calc.Point.CrossPoint.CrossPoint_LineLine.Calc(oBasisDesignLine, oBasisCollationLine);
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // Parallel lines have no crossing point. The step then returns without touching
                // the origin or vector and without reporting an error.
                if (ex.ErrorCode.Equals(Calc2d.Calc.Point.CrossPoint.CalcPointErrorCode_CrossPoint.ParallelLine))
                {// 平行エラー
                    return;
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataOverFlow)) // 最大データ数を超えた場合は、異常と判断する
                {
                    strMessage = ResManager.GetErrString("E0111602");  // 基準線調整に指定されたデータ数は２点以上でなければならない。
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataUnderFlow)) // データ数が不足している場合は、異常と判断する
                {
                    strMessage = ResManager.GetErrString("E0111603");  // 演算に必要とするデータ数は２点以上でなければならない。
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.NoEffectData)) // データ内に有効なデータが見つからない
                {
                    strMessage = ResManager.GetErrString("E0111604");  // 有効なデータが見つからない。
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.PointOnPoint)) // ２点が１点に重なる場合
                {
                    strMessage = ResManager.GetErrString("E0111607");  // ２点が１点に重なる。
                }
                // Codes not listed keep an empty message but are still wrapped under E0122601.
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122601", ex, strMessage);
            }
            catch (Calc2d.Element.Exception.ElementException ex)
            {
                // As in PointAdjust, WrongRange from extraction means the chosen range held too
                // few points.
                if (ex.ErrorCode.Equals(Calc2d.Element.Exception.CalcElementErrorCode.WrongRange))
                {
                    strMessage = ResManager.GetErrString("E0111603");  // 演算に必要とするデータ数は２点以上でなければならない。
                }
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122601", ex, strMessage);
            }

            // 基準線直線を算出する（照合設計データ） ※照合設計データでは、交点が必ず終点側になるように、算出する
            if (Calc2d.Element.JudgeConstant.IsLessThan(oBasisDesignLine.BasePoint.Z, oAngleOriginPoint.Z))
            {
                // Each line's direction is negated when its base point's Z is below the crossing
                // point's Z. Applying the same orientation rule to both lines lets the angle
                // difference below compare like with like.
                oBasisDesignLine.Direction.Negate();   // 方向ベクトルを反転
            }
            if (Calc2d.Element.JudgeConstant.IsLessThan(oBasisCollationLine.BasePoint.Z, oAngleOriginPoint.Z))
            {
                oBasisCollationLine.Direction.Negate();   // 方向ベクトルを反転
            }

            // 角度方向の調整（回転方向へ移動）           
            Angle2d oRotationAngle = new Angle2d(oBasisCollationLine.Direction.Angle() - oBasisDesignLine.Direction.Angle());

            // The rotation angle is the collation direction's angle minus the design direction's
            // angle; for example, 15 degrees minus 10 degrees gives 5. If the crossing point is
            // the origin, rotating about it leaves the origin in place and only the vector
            // changes. Otherwise the new origin lies at distance oAngleOriginPoint.R from the
            // crossing point, along the crossing-to-origin direction turned by that angle.
            if (!oAngleOriginPoint.Equals(ContAnaCheckValue.SerializablePoint2d.OriginPoint()))
            {
                Vector2d oDesignVector = new Vector2d(oAngleOriginPoint, ContAnaCheckValue.SerializablePoint2d.OriginPoint());

                double dNewOriginX = oAngleOriginPoint.R * Math.Cos(oRotationAngle.Angle + oDesignVector.Angle()) + oAngleOriginPoint.X;
                double dNewOriginZ = oAngleOriginPoint.R * Math.Sin(oRotationAngle.Angle + oDesignVector.Angle()) + oAngleOriginPoint.Z;
                Point2d oNewOriginPoint = new Point2d(dNewOriginX, dNewOriginZ);
                // The rotated point is in C2 coordinates, so it is converted back to C1 through
                // the working coordinate system before it becomes the origin.
                Point2d oNewOriginC2 = Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(moCalcCoord2Info, oNewOriginPoint);

                moCalcCoord2Info.RWOriginPoint = oNewOriginC2;
            }

            // 方向ベクトルの設定
            double dX = moCalcCoord2Info.Vector.X * oRotationAngle.DirectionCosine().X - oRotationAngle.DirectionCosine().Z * moCalcCoord2Info.Vector.Z;
            // A 2D rotation of the current vector, with DirectionCosine X as the cosine and Z as
            // the sine. Rotating (1, 0) by 90 degrees gives dX = 1*0 - 1*0 = 0 and dZ = 0*0 + 1*1
            // = 1, that is (0, 1).
            double dZ = moCalcCoord2Info.Vector.Z * oRotationAngle.DirectionCosine().X + oRotationAngle.DirectionCosine().Z * moCalcCoord2Info.Vector.X;
            Vector2d oVector = new Vector2d(dX, dZ);

            this.moCalcCoord2Info.RWVector = oVector;
        }
        #endregion

        #region BestFitPreprocess
        /// <summary>
        /// 最小二乗法演算前のデータ作成処理
        /// </summary>
        /// <returns>データ</returns>
        private BestFitPreData BestFitPreprocess()
        {
            // Gathers the fit settings and both input profiles into one BestFitPreData, and
            // validates them before any calculation starts.
            BestFitPreData oPreData = new BestFitPreData();

            // Rotation enabled with a zero judge angle is rejected up front with E0118909, because
            // that angle becomes the rotation step limit below.
            if (moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag &&
                Calc2d.Element.JudgeConstant.IsAngleZero(moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.JudgeAngle))
            {
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ResManager.GetErrString("E0118909"));
            }

            // 最小二乗法演算設定クラス作成
            BestFitSettings oBestFitSettings = new BestFitSettings();

            // The flags from the parallel and rotation conditions choose what the fit may move or
            // turn. The judge length and judge angle become the move and rotation step limits, and
            // the effective range becomes BorderWidth.
            oBestFitSettings.AdjustGravityCenter = this.moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.CenterAdjustExecuteFlag;
            oBestFitSettings.MoveX = this.moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag;
            oBestFitSettings.MoveZ = this.moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag;
            oBestFitSettings.AdjustMainAxis = this.moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.MainAdjustExecuteFlag;
            oBestFitSettings.Rotate = this.moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag;

            oBestFitSettings.MoveStepLimit = this.moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.JudgeLength;
            oBestFitSettings.RotationStepLimit = this.moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.JudgeAngle;
            oBestFitSettings.BorderWidth = this.moAutoCoordSysInfo.BestFitCondition.EffectiveRangeCond.EffectiveRange;

            try
            {
                // 測定波形の演算用データ取得
                List<int> iDiscontinuityIndex = new List<int>();
                // Both collections are filled by GetMeasureCalcData with indices into the returned
                // measure array, which may be built from two joined pieces.
                int[] iMeasScopeIndex = null;

                PointArray2d oMeasurePoints = (PointArray2d)GetMeasureCalcData(iDiscontinuityIndex, ref iMeasScopeIndex);
                MeasureProfileInfo oMeasureaProfileInfo = new MeasureProfileInfo(oMeasurePoints, iDiscontinuityIndex, iMeasScopeIndex);

                // 設計データの演算用データを取得
                PFEvalPointArray2d oDesignPoints = (PFEvalPointArray2d)GetNominalCalcData();
                // The design profile carries a single segment entry, whereas the measure profile
                // carries the start index of each selected piece and the remapped discontinuity
                // indices.
                DesignProfileInfo oDesignProfileInfo = new DesignProfileInfo(oDesignPoints, new PFEvalSegmentInfo[] { new PFEvalSegmentInfo(false, 0, 0, ComparisonType.Segment) });

                // 最小二乗法演算データを設定
                oPreData.BestFitSettings = oBestFitSettings;
                oPreData.MeasureaProfileInfo = oMeasureaProfileInfo;
                oPreData.DesignProfileInfo = oDesignProfileInfo;

                // The fit needs at least two points on each side; fewer raise E0118910 before the
                // calculator is ever created.
                if (oMeasureaProfileInfo.MeasuredDataArray.Length() < 2 || oDesignProfileInfo.DesignedData.Length() < 2)
                {// 有効データがなくなっていたら、エラーとする
                    throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ResManager.GetErrString("E0118910"));
                }
            }
            catch (Calc2d.Element.Exception.ElementException ex)
            {
                string strMessage = string.Empty;
                // WrongRange arises when the chosen range holds too few points, either in
                // GetMeasureCalcData or in extraction. Other element errors are wrapped with an
                // empty message.
                if (ex.ErrorCode.Equals(Calc2d.Element.Exception.CalcElementErrorCode.WrongRange))
                {// データ数が足りない(有効データが無い）
                    // 有効データがないので、エラーとする
                    strMessage = ResManager.GetErrString("E0118910"); // 重なりデータのみの範囲指定の為、最小二乗法に必要な距離データを取得できません。\n有効データの数を変更してください。
                }
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ex, strMessage);
            }

            return oPreData;

        }
        #endregion

        #region BestFit
        /// <summary>
        /// 最小二乗法演算
        /// </summary>
        /// <param name="oPreData">演算前データ</param>
        /// <param name="tUserFrmBestFitCalc">最小二乗法演算経過グラフ画面使用有無</param>
        private void BestFit(BestFitPreData oPreData, bool tUserFrmBestFitCalc)
        {
            // 最小二乗法演算クラスを作成
            moBestFitCalc = new Calc2d.PFEval.BestFit.BestFitCalc(oPreData.BestFitSettings);

            // A new calculator is created on every call, and its end and progress events are
            // routed to this instance, so OnCalcEnd and OnCalcProgress update the shared result,
            // error code and CalcEnd.
            moBestFitCalc.CalcEnd += this.OnCalcEnd;       // 計算終了イベント
            moBestFitCalc.Progress += this.OnCalcProgress; // 計算進捗イベント

            // With the dialog off, Calculate is called directly and no error code is checked here;
            // callers read BestFitErrorCode and ResultCoord2dInfo instead.
            if (tUserFrmBestFitCalc)
            {
                // ShowDialog returns only after the form closes, so this path blocks the caller,
                // and the form is disposed when the using block ends.
                using (moFormBestFitProgress = new FrmBestFitCalc())
                {
                    moFormBestFitProgress.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                    moFormBestFitProgress.Init(
                        oPreData.BestFitSettings.MoveX,
                        oPreData.BestFitSettings.MoveZ,
                        oPreData.BestFitSettings.Rotate,
                        oPreData.BestFitSettings.MoveStepLimit,
                        oPreData.BestFitSettings.RotationStepLimit);

                    moFormBestFitProgress.StopRequest += this.OnStopRequest;
                    // Calculate is started from the form's shown event, so the dialog is already
                    // displayed before progress updates reach it.
                    moFormBestFitProgress.ExecuteOnShown += new ExecuteOnShown(() =>
                    {
                        // 最小二乗法を開始する
                        moBestFitCalc.Calculate(oPreData.DesignProfileInfo, oPreData.MeasureaProfileInfo);
                    });

                    moFormBestFitProgress.ShowDialog();

                    // A user cancel is reported as E0118900, whatever error code the calculator
                    // stored.
                    if (moFormBestFitProgress.IsCancel)
                    {// 中断
                        throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ResManager.GetErrString("E0118900"));
                    }

                    // The code stored by OnCalcEnd is checked here: MaximumCount and StepLimit
                    // become errors, and Stop applies the last intermediate result kept by
                    // OnCalcProgress. NoError needs nothing here because OnCalcEnd has already run
                    // BestFitPostprocess on success.
                    switch (moBestFitErrorCode)
                    {
                        case Calc2d.PFEval.BestFit.ErrorCode.MaximumCount:
                            throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ResManager.GetErrString("E0118901")); // 移動回数が演算上限を超えました。
                        case Calc2d.PFEval.BestFit.ErrorCode.StepLimit:
                            throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0122602", ResManager.GetErrString("E0118902")); // 最小二乗法の収束基準値が見つからなかったので移動処理を終了します。\n適切な最小二乗法演算条件を設定してください。
                        case Calc2d.PFEval.BestFit.ErrorCode.Stop:
                            BestFitPostprocess();
                            break;
                    }
                }
            }
            else
            {
                // 最小二乗法を開始する
                moBestFitCalc.Calculate(oPreData.DesignProfileInfo, oPreData.MeasureaProfileInfo);
            }
        }
        #endregion

        #region BestFitPostprocess
        /// <summary>
        /// 最小二乗法演算後の設定処理
        /// </summary>
        private void BestFitPostprocess()
        {
            // 原点座標を移動
            Point2d oNewOrigin = Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(
                this.moCalcCoord2Info,
                new Point2d(this.moBestFitResult.Rdg));

            // Rdg from the stored fit result is converted from C2 to C1 through the working
            // coordinate system and becomes the new origin. This reads moBestFitResult, so it must
            // run only after OnCalcEnd or OnCalcProgress has stored a result.
            this.moCalcCoord2Info.RWOriginPoint = oNewOrigin;

            Angle2d oAngle;

            // A zero Rds vector has no defined direction, so it is treated as no rotation at all.
            if (Calc2d.Element.JudgeConstant.IsZero(this.moBestFitResult.Rds.X) && Calc2d.Element.JudgeConstant.IsZero(this.moBestFitResult.Rds.Z))
            {
                oAngle = new Angle2d(0);
            }
            else
            {
                oAngle = new Angle2d(this.moBestFitResult.Rds.Angle());
            }

            // 方向ベクトルの設定
            double dX = moCalcCoord2Info.Vector.X * oAngle.DirectionCosine().X - oAngle.DirectionCosine().Z * moCalcCoord2Info.Vector.Z;
            // The same rotation as in LineAdjust; with a zero angle, DirectionCosine is (1, 0) and
            // the vector comes out unchanged.
            double dZ = moCalcCoord2Info.Vector.Z * oAngle.DirectionCosine().X + oAngle.DirectionCosine().Z * moCalcCoord2Info.Vector.X;
            Vector2d oVector = new Vector2d(dX, dZ);

            this.moCalcCoord2Info.RWVector = oVector;
        }
        #endregion

        #region GetNominalCalcData
        /// <summary>
        /// 設計データの演算用データを取得する
        /// </summary>
        /// <returns>演算結果</returns>
        private IRPFEvalPointArray2d GetNominalCalcData()
        {
            // The fit's own range type and percentage are applied to the untransformed design
            // data.
            IRPFEvalPointArray2d oDesignDataC2 = GetCalcBasisPoints(moAutoCoordSysInfo.BestFitCalcRangeType, moAutoCoordSysInfo.BestFitCalcRange);
            for (int i = 0; i < oDesignDataC2.Length(); i++)
            {
                IRPFEvalPoint2d point = oDesignDataC2[i];
                // Every selected point needs a non-zero evaluation direction; one point with both
                // components zero aborts the fit with E0118907.
                if (Calc2d.Element.JudgeConstant.IsZero(point.EvalDirection.X) && Calc2d.Element.JudgeConstant.IsZero(point.EvalDirection.Z))
                {
                    throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0118907"); // BestFitに指定できる有効な法線方向の向きが無い部分があります。
                }
            }

            return oDesignDataC2;
        }
        #endregion

        #region GetMeasureCalcData
        /// <summary>
        /// 測定波形の演算用データを取得する
        /// </summary>
        /// <param name="oDiscontinuePoints">断線データ</param>
        /// <param name="iMeasScopeIndex">分割数座標</param>
        /// <returns>演算結果</returns>
        private IRPointArray2d GetMeasureCalcData(List<int> oDiscontinuePoints, ref int[] iMeasScopeIndex)
        {
            // Without recorded discontinuities, the fit uses the collation data, selected and
            // transformed as in the other steps, and no discontinuity indices are added.
            if (moFormData.DiscontinuityPointData.DiscontinuityList.Count == 0)
            {
                return GetCalcCollationPoints(moAutoCoordSysInfo.BestFitCalcRangeType, moAutoCoordSysInfo.BestFitCalcRange, ref iMeasScopeIndex);
            }

            int i;
            int j;

            Calc2d.Element.PointArray2dMaker oMeasureMaker = new Calc2d.Element.PointArray2dMaker();
            List<int> oDiscontinuityList = moFormData.DiscontinuityPointData.DiscontinuityList;     // 断線箇所のリスト

            // 実際の評価データを作成
            Calc2d.Element.IRPointArray2d oMeasurePoints = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.CalcStylusRadius.Calc(moFormData.MeasureData);
            // With discontinuities, the result of CalcStylusRadius.Calc on the form's measure data
            // is used instead. It is converted from C1 to C2 through the working coordinate system
            // and then cut into pieces here, so the discontinuity indices can be remapped.
            Calc2d.Element.PointArray2d oMeasurePointsCalc = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(moCalcCoord2Info, oMeasurePoints);


            // 原点調整と同様の座標系に変換
            int iAllLength = oMeasurePointsCalc.Length();
            // iDataRange stays 0 for AllPoints, which ignores the percentage entirely.
            int iDataRange = 0;

            // 対象測定波形の中で、データ紋量の内最小二乗法に使用する割合（始点・中心・終点）
            double dTgtRange = moAutoCoordSysInfo.BestFitCalcRange;

            if (moAutoCoordSysInfo.BestFitCalcRangeType != E_CalcRangeType.AllPoints)
            {
                // For partial ranges, the percentage must lie in (0, 100] and the truncated point
                // count must be at least 5. For example, 200 points at 10 % gives 20, while 40
                // points at 10 % gives 4 and raises WrongRange.
                if (dTgtRange <= 0 || dTgtRange > 100)
                {
                    throw new ArgumentOutOfRangeException("dRange");
                }
                iDataRange = (int)(iAllLength * dTgtRange / 100);
                if (iDataRange < 5)
                {
                    throw new Calc2d.Element.Exception.ElementException(Calc2d.Element.Exception.CalcElementErrorCode.WrongRange);
                }
            }

            // 測定波形演算セグメント設定
            List<int> oSegmentConfigList = new List<int>();
            // Segments are stored as start and end index pairs, ends included as iAllLength - 1
            // shows. With 200 points and iDataRange 20: BeginHalf gives [0, 19], LatterHalf [180,
            // 199], Center [90, 109], and BothEnds [0, 9] and [190, 199].
            switch (moAutoCoordSysInfo.BestFitCalcRangeType)
            {
                case E_CalcRangeType.AllPoints:
                    oSegmentConfigList.Add(0);
                    oSegmentConfigList.Add(iAllLength - 1);
                    break;

                case E_CalcRangeType.BeginHalf:
                    oSegmentConfigList.Add(0);
                    oSegmentConfigList.Add(iDataRange - 1);
                    break;

                case E_CalcRangeType.LatterHalf:
                    oSegmentConfigList.Add(iAllLength - iDataRange);
                    oSegmentConfigList.Add(iAllLength - 1);
                    break;

                case E_CalcRangeType.Center:
                    oSegmentConfigList.Add((iAllLength - iDataRange) / 2);
                    oSegmentConfigList.Add((iAllLength - iDataRange) / 2 + iDataRange - 1);
                    break;

                case E_CalcRangeType.BothEnds:
                    // BothEnds splits iDataRange into two halves by integer division, so an odd
                    // count loses a point; for example, 21 gives two pieces of 10.
                    if (iDataRange < 2)
                    {
                        throw new Calc2d.Element.Exception.ElementException(Calc2d.Element.Exception.CalcElementErrorCode.WrongRange);
                    }
                    oSegmentConfigList.Add(0);
                    oSegmentConfigList.Add(iDataRange / 2 - 1);
                    oSegmentConfigList.Add(iAllLength - iDataRange / 2);
                    oSegmentConfigList.Add(iAllLength - 1);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("BestFitCalcRangeType");
            }

            List<int> oMeasureScopeIndex = new List<int>();
            List<int> oMeasurePatternDiscontinuity = new List<int>();

            // Each pair is appended to the maker in turn, and the maker's length just before each
            // append is recorded as that piece's start index in the combined array.
            for (i = 0; i < oSegmentConfigList.Count; i += 2)
            {

                if (oDiscontinuityList != null)
                {
                    for (j = 0; j < oDiscontinuityList.Count; j++)
                    {
                        // A discontinuity inside a piece is re-indexed into the combined array as
                        // its index minus the piece start plus the points already added. For
                        // BothEnds [0, 9] and [190, 199], a discontinuity at 195 becomes 195 - 190
                        // + 10 = 15 if the first piece added its 10 points. Breaking at the first
                        // index past the piece end relies on the list being in ascending order.
                        if (oDiscontinuityList[j] >= oSegmentConfigList[i])
                        {
                            if (oSegmentConfigList[i + 1] < oDiscontinuityList[j])
                            {
                                break;
                            }
                            oMeasurePatternDiscontinuity.Add(oDiscontinuityList[j] - oSegmentConfigList[i] + oMeasureMaker.PointsLength);
                        }
                    }
                }

                oMeasureScopeIndex.Add(oMeasureMaker.PointsLength);
                oMeasureMaker.Add(oMeasurePointsCalc, oSegmentConfigList[i], oSegmentConfigList[i + 1]);
            }

            // Indices go back through the caller's list and ref array, alongside the returned
            // point array.
            oDiscontinuePoints.AddRange(oMeasurePatternDiscontinuity);
            iMeasScopeIndex = oMeasureScopeIndex.ToArray();

            Calc2d.Element.PointArray2d oMeasureData = oMeasureMaker.PointsArray();
            // One point or none left after selection is reported as E0118905.
            if (oMeasureData.Length() <= 1)
            {
                // 有効データがなくなっていたら、エラーとする
                throw new Tims.SysCond.TimsExceptions.TimsErrorException("E0118905");
            }
            return oMeasureData;
        }
        #endregion

        #region OnCalcProgress
        /// <summary>
        /// 演算進捗イベント
        /// </summary>
        /// <param name="oStatus">ステータス</param>
        /// <param name="oResult">結果</param>
        private void OnCalcProgress(Calc2d.PFEval.BestFit.ProgressStatus oStatus, Calc2d.PFEval.Element.BestFitResult oResult)
        {
            // Only CalcProcessing is handled. Each intermediate result is copied into
            // moBestFitResult, which is what BestFit applies if the calculation is stopped, and is
            // then shown in the dialog and forwarded to OnBestFitProgress subscribers.
            switch (oStatus)
            {
                case Calc2d.PFEval.BestFit.ProgressStatus.CalcProcessing:   // 演算中
                    this.moBestFitResult = new Calc2d.PFEval.Element.BestFitResult(oResult);

                    // 画面更新
                    if (this.moFormBestFitProgress != null)
                    {
                        this.moFormBestFitProgress.UpdateProgress(moBestFitResult.Bep.X, moBestFitResult.Bep.Z, moBestFitResult.Bang.Angle);
                    }

                    // 外部にも通知
                    if (this.OnBestFitProgress != null)
                    {
                        this.OnBestFitProgress.Invoke(this, new BestFitProgEventArgs(oResult));
                    }
                    break;
            }
        }
        #endregion

        #region OnStopRequest
        /// <summary>
        /// 手動で演算を中止
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnStopRequest(object sender, EventArgs e)
        {
            // 演算中断
            moBestFitCalc.Stop();
        }
        #endregion

        #region OnCalcEnd
        /// <summary>
        /// 演算終了イベント
        /// </summary>
        /// <param name="oErrorCode">エラーコード</param>
        /// <param name="oResult">結果</param>
        private void OnCalcEnd(Calc2d.PFEval.BestFit.ErrorCode oErrorCode, Calc2d.PFEval.Element.BestFitResult oResult)
        {
            // The code is stored first, so that BestFit and BestFitErrorCode see it whatever the
            // outcome.
            this.moBestFitErrorCode = oErrorCode;

            // 計算成功
            if (oErrorCode == Calc2d.PFEval.BestFit.ErrorCode.NoError)
            {
                // On success, the final result is copied, shown and applied to the working
                // coordinate system straight away. Other codes leave the coordinate system as it
                // was, apart from Stop, which the dialog path handles once the dialog closes.
                this.moBestFitResult = new Calc2d.PFEval.Element.BestFitResult(oResult);    // 最小二乗法演算結果を保持

                // 表示処理
                if (this.moFormBestFitProgress != null)
                {
                    this.moFormBestFitProgress.UpdateProgress(this.moBestFitResult.Bep.X, this.moBestFitResult.Bep.Z, this.moBestFitResult.Bang.Angle);
                }

                this.BestFitPostprocess();
            }

            // The dialog is told the calculation is done, and CalcEnd is set for every code,
            // success or not.
            if (this.moFormBestFitProgress != null)
            {
                this.moFormBestFitProgress.CalcDone();
            }

            this.CalcEnd = true;
        }
        #endregion
        #endregion

        /// <summary>
        /// 最小二乗法演算用データ構造体
        /// </summary>
        private class BestFitPreData
        {
            /// <summary>最小二乗法演算設定</summary>
            internal Calc2d.PFEval.Element.BestFitSettings BestFitSettings;

            /// <summary>測定波形情報</summary>
            internal MeasureProfileInfo MeasureaProfileInfo;

            /// <summary>設計波形情報</summary>
            internal DesignProfileInfo DesignProfileInfo;
        }   // private class BestFitPreData

    }   // internal class CalcAutoCoordSysSetting

}
