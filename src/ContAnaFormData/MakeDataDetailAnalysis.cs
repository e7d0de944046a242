/*
 * Builds the ordered rows that describe the measurement and analysis conditions of a contour
 * analysis form. Each row goes through the inherited Add with a row type, a localized label and a
 * value text. The constructor does the whole build, so the rows are complete when construction
 * returns. Optscope data follows its own shorter sequence. Every other detector follows a common
 * sequence whose rows depend on flags such as index-method availability, and then a
 * detector-specific block that throws for an unhandled detector. Numbers are wrapped in
 * CheckDoubleNominalData with a value type, then turned into text plus a unit by the two helpers.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 解析条件
    /// </summary>
    public class MakeDataDetailAnalysis : MakeDataDetailContAna
    {
        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">data</param>
        public MakeDataDetailAnalysis(FormDataContAna oData)
        {
            // The list is filled before the instance is returned. Any exception raised while
            // building, such as the unsupported-detector error, comes out of this constructor and
            // no instance is produced.
            this.MakeDetailList(oData);
        }

        #endregion Constractor

        #region PrivateMethod

        /// <summary>
        /// 詳細一覧作成
        /// </summary>
        /// <param name="oData">データ</param>
        private void MakeDetailList(FormDataContAna oData)
        {
            // Opt系は 解析条件の並びと表記が違う
            if (oData.MeasureData.MeasDataInfo.MeasDetector == E_DetectorContAna.MeasDetectorOptscope)
            {
                // Returning here keeps Optscope data out of the common rows and the detector
                // switch below. That switch has no Optscope case and would throw ArgumentException
                // if this branch fell through.
                MakeDetailListForOptscope(oData);
                return;
            }

            // 装置ADP
            this.Add(DataDetailTypeCont.MachineAdapterInfo, ResManager.GetString("Res_MachineName"),
                ResManager.GetString(oData.MeasureData.MeasDataInfo.MachineName));

            // 測定レンジ
            CheckDoubleNominalData measrangeCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasRange, 3, UnitManager.E_ValueType.Length);
            // The localized plus-minus text is prefixed directly to the formatted range and its
            // unit, so the single stored value is shown as a symmetric range.
            this.Add(DataDetailTypeCont.MeasRange, ResManager.GetString("Res_MeasRange"), ResManager.GetString("Res_PlusMinus") + this.CD2DDV(measrangeCheckDoubleNominalData));

            // Measure Indexモード
            if (!oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                // ピックアップ方向
                this.Add(DataDetailTypeCont.PickupDir, ResManager.GetString(oData.MeasureData.MeasDataInfo.PickupDirTitleReskey),
                    ResManager.GetString(oData.MeasureData.MeasDataInfo.PickupDirReskey));
            }

            // The force row is added only when the count is available. It is the only common row
            // wrapped with 0 as the integer argument and the Force value type.
            if (oData.MeasureData.MeasDataInfo.MeasForceCountAvailable)
            {
                // 測定圧力
                CheckDoubleNominalData measForceCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasForceCount, 0, UnitManager.E_ValueType.Force);
                this.Add(DataDetailTypeCont.MeasForce, ResManager.GetString("Res_MeasForce"), this.CD2DDV(measForceCheckDoubleNominalData));
            }

            // 測定長
            CheckDoubleNominalData lengthCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasLength, 3, UnitManager.E_ValueType.Position);
            this.Add(DataDetailTypeCont.MeasureLength, ResManager.GetString("Res_MeasureLength"), this.CD2DDV(lengthCheckDoubleNominalData));

            // With the index method available, the pickup direction row above is left out, and so
            // are the averaging and edge rows below. In their place come the scan method and
            // point-rate rows here, and the AF rows at the end.
            if (oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                // 走査方法
                this.Add(DataDetailTypeCont.ScanMethod, ResManager.GetString("Res_ScanMethod"), ResManager.GetString(oData.MeasureData.MeasDataInfo.ScanMethodResKey));

                // 倍率 (この場合 倍率ではないが・・・)
                CheckDoubleNominalData pointRateCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.PointRate, 3, UnitManager.E_ValueType.MeasPitchIndexMode);
                // Although labelled as a point rate, the value is formatted with the
                // MeasPitchIndexMode value type, so its text and unit follow pitch-style
                // conversion.
                this.Add(DataDetailTypeCont.IndexMode_PointRate, ResManager.GetString("Res_PointRate"), this.CD2DDV(pointRateCheckDoubleNominalData));
            }

            // 測定ﾋﾟｯﾁ
            CheckDoubleNominalData pitchCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasPitch, 3, UnitManager.E_ValueType.Pitch);
            // Length and pitch rows are added in every non-Optscope case, whatever the
            // index-method and detector settings are.
            this.Add(DataDetailTypeCont.MeasurePitch, ResManager.GetString("Res_MeasurePitch"), this.CD2DDV(pitchCheckDoubleNominalData));

            // X軸平行モードでも測定速度は表示
            // Dxを考慮してX軸ピッチ位置決め方式の時は非表示にする
            if (!oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable || oData.MeasureData.MeasDataInfo.ScanMethod != E_ScanMethodContAna.Index)
            {
                // The speed row is hidden only when the index method is available and ScanMethod
                // is Index. Index available with another scan method: shown. Index unavailable:
                // shown whatever ScanMethod holds. Speed is wrapped with 6 as its integer
                // argument.
                CheckDoubleNominalData speedCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasSpeed, 6, UnitManager.E_ValueType.Speed);
                this.Add(DataDetailTypeCont.MeasureSpeed, ResManager.GetString("Res_MeasureSpeed"), this.CD2DDV(speedCheckDoubleNominalData));
            }

            // 測定方向
            this.Add(DataDetailTypeCont.MeasureDir, ResManager.GetString("Res_MeasureDirection"),
                ResManager.GetString(oData.MeasureData.MeasDataInfo.MeasDirResKey));

            // サンプリング方式
            if (oData.MeasureData.MeasDataInfo.SamplingType)
            {
                // Exactly one SamplingMethod row is added. True selects the X-axis constancy text
                // and false selects the line constancy text.
                this.Add(DataDetailTypeCont.SamplingMethod, ResManager.GetString("Res_SamplingMethod"), ResManager.GetString("Res_AxisXConstancy"));                    
            }
            else
            {
                this.Add(DataDetailTypeCont.SamplingMethod, ResManager.GetString("Res_SamplingMethod"), ResManager.GetString("Res_LineConstancy"));                    
            }

            // The averaging row is added only outside the index method, and it shows the localized
            // On or Off text from AverageFlag.
            if (!oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                // 平均演算
                if (oData.MeasureData.MeasDataInfo.AverageFlag)
                {
                    this.Add(DataDetailTypeCont.MeanCalc, ResManager.GetString("Res_AverageCalculation"), ResManager.GetString("Res_On"));
                }
                else
                {
                    this.Add(DataDetailTypeCont.MeanCalc, ResManager.GetString("Res_AverageCalculation"), ResManager.GetString("Res_Off"));
                }
            }

            // The start and end position rows are independent. Each appears only when its own spec
            // flag is set, so a form may show one, both or neither.
            if (oData.MeasureData.MeasDataInfo.MeasStartPosSpec)
            {
                // 測定開始位置
                CheckDoubleNominalData startPositionCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasStartPos, 3, UnitManager.E_ValueType.Position);
                this.Add(DataDetailTypeCont.StartPos, ResManager.GetString("Res_MeasStartPosition"), this.CD2DDV(startPositionCheckDoubleNominalData));                    
            }

            if (oData.MeasureData.MeasDataInfo.MeasEndPosSpec)
            {
                // 測定終了位置
                CheckDoubleNominalData endPositionCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasEndPos, 3, UnitManager.E_ValueType.Position);
                this.Add(DataDetailTypeCont.EndPos, ResManager.GetString("Res_MeasEndPosition"), this.CD2DDV(endPositionCheckDoubleNominalData));                    
            }

            // EdgeStartEndMeas supplies a resource key, not display text, so its result is
            // localized through ResManager like the other key-based values.
            if (!oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                // エッジ部測定
                this.Add(DataDetailTypeCont.EdgePartMeas, ResManager.GetString("Res_EdgeMeas"), ResManager.GetString(oData.MeasureData.MeasDataInfo.EdgeStartEndMeas()));
            }

            // The stylus name is added as stored, without ResManager lookup, unlike the key-based
            // texts around it.
            this.Add(DataDetailTypeCont.MeasStylusComment, ResManager.GetString("Res_StylusComment"),
                oData.MeasureData.MeasStylusInfoData.MeasStylusGeneralInfo.StylusName);   
            
            // Contact and surface detectors share the arm, Z coefficient, average width and R1 to
            // R11 rows. The laser detector adds only the Z coefficient. Any other value throws
            // after the common rows were already added, so construction fails.
            switch (oData.MeasureData.MeasDataInfo.MeasDetector)
            {
                // ★ Optscopeの時はこの分岐に来ない
                case E_DetectorContAna.MeasDetectorCont:  // 触針式
                case E_DetectorContAna.MeasDetectorSurf:         // 面粗さ式
                    // アーム長
                    CheckDoubleNominalData armCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.ArmLength, ResManager.GetString("Res_ArmLength"), this.CD2DDV(armCheckDoubleNominalData));

                    // アーム高さ
                    CheckDoubleNominalData armHighCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmHeigh, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.ArmHeight, ResManager.GetString("Res_ArmHeight"), this.CD2DDV(armHighCheckDoubleNominalData));

                    // Z感度補正係数K
                    if (oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.IsZCoefficientAvailable)
                    {
                        // The Z coefficient is formatted through the CorrectionCoefficient
                        // conversion but, unlike CD2DDV, no unit string is appended.
                        this.Add(DataDetailTypeCont.ZCorrectionCoef, ResManager.GetString("Res_VerticalSensibilityCoefficientK"),
                            UnitManager.UnitChange(UnitManager.E_ValueType.CorrectionCoefficient).ToSystemString(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient));                  
                    }
                    
                    // 平均値
                    CheckDoubleNominalData avgWidthCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth, 3, UnitManager.E_ValueType.Position);
                    // The average width uses the same Position formatting as the arm rows.
                    this.Add(DataDetailTypeCont.StylusAvgWidth, ResManager.GetString("Res_MeanValue"), this.CD2DDV(avgWidthCheckDoubleNominalData));

                    // 触針先端曲率半径R1
                    CheckDoubleNominalData stylusRadiusR1CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1, 3, UnitManager.E_ValueType.Position);
                    // The eleven radius rows, R1 to R11, are added unconditionally for these
                    // detectors. Each is wrapped as a Position value, so unused radii still appear
                    // as rows.
                    this.Add(DataDetailTypeCont.StylusRadiusR1, ResManager.GetString("Res_StylusRadiusR1"), this.CD2DDV(stylusRadiusR1CheckDoubleNominalData));

                    // 触針先端曲率半径R2
                    CheckDoubleNominalData stylusRadiusR2CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR2, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR2, ResManager.GetString("Res_StylusRadiusR2"), this.CD2DDV(stylusRadiusR2CheckDoubleNominalData));

                    // 触針先端曲率半径R3
                    CheckDoubleNominalData stylusRadiusR3CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR3, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR3, ResManager.GetString("Res_StylusRadiusR3"), this.CD2DDV(stylusRadiusR3CheckDoubleNominalData));

                    // 触針先端曲率半径R4
                    CheckDoubleNominalData stylusRadiusR4CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR4, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR4, ResManager.GetString("Res_StylusRadiusR4"), this.CD2DDV(stylusRadiusR4CheckDoubleNominalData));

                    // 触針先端曲率半径R5
                    CheckDoubleNominalData stylusRadiusR5CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR5, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR5, ResManager.GetString("Res_StylusRadiusR5"), this.CD2DDV(stylusRadiusR5CheckDoubleNominalData));

                    // 触針先端曲率半径R6
                    CheckDoubleNominalData stylusRadiusR6CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR6, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR6, ResManager.GetString("Res_StylusRadiusR6"), this.CD2DDV(stylusRadiusR6CheckDoubleNominalData));

                    // 触針先端曲率半径R7
                    CheckDoubleNominalData stylusRadiusR7CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR7, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR7, ResManager.GetString("Res_StylusRadiusR7"), this.CD2DDV(stylusRadiusR7CheckDoubleNominalData));

                    // 触針先端曲率半径R8
                    CheckDoubleNominalData stylusRadiusR8CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR8, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR8, ResManager.GetString("Res_StylusRadiusR8"), this.CD2DDV(stylusRadiusR8CheckDoubleNominalData));

                    // 触針先端曲率半径R9
                    CheckDoubleNominalData stylusRadiusR9CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR9, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR9, ResManager.GetString("Res_StylusRadiusR9"), this.CD2DDV(stylusRadiusR9CheckDoubleNominalData));

                    // 触針先端曲率半径R10
                    CheckDoubleNominalData stylusRadiusR10CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR10, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR10, ResManager.GetString("Res_StylusRadiusR10"), this.CD2DDV(stylusRadiusR10CheckDoubleNominalData));

                    // 触針先端曲率半径R11
                    CheckDoubleNominalData stylusRadiusR11CheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR11, 3, UnitManager.E_ValueType.Position);
                    this.Add(DataDetailTypeCont.StylusRadiusR11, ResManager.GetString("Res_StylusRadiusR11"), this.CD2DDV(stylusRadiusR11CheckDoubleNominalData));
                    break;

                case E_DetectorContAna.MeasDetectorContLps: // 非接触ﾚｰｻﾞ式(TMS-2500RTHT(CID1000))
                    // Z感度補正係数K
                    if (oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.IsZCoefficientAvailable)
                    {
                        // Same conditional Z coefficient row as the contact and surface case,
                        // again without a unit suffix.
                        this.Add(DataDetailTypeCont.ZCorrectionCoef, ResManager.GetString("Res_VerticalSensibilityCoefficientK"),
                            UnitManager.UnitChange(UnitManager.E_ValueType.CorrectionCoefficient).ToSystemString(oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient));                  
                    }
                    break;

                default:
                    // Any detector value not listed above lands here.
                    throw new ArgumentException("MeasDetector Error");
            }

            // The AF gain and AF mode rows are appended last, after the detector block, and only
            // for the index method. Both are resource keys localized through ResManager.
            if (oData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                this.Add(DataDetailTypeCont.IndexMode_AFGain, ResManager.GetString("Res_AfGain"), ResManager.GetString(oData.MeasureData.MeasDataInfo.AFGainResKey));
                this.Add(DataDetailTypeCont.IndexMode_AFMode, ResManager.GetString("Res_AfMode"), ResManager.GetString(oData.MeasureData.MeasDataInfo.AFModeResKey));
            }
        }

        /// <summary>
        /// 詳細一覧作成 (Opt 用)
        /// </summary>
        /// <param name="oData">データ</param>
        private void MakeDetailListForOptscope(FormDataContAna oData)
        {
            // 装置
            this.Add(DataDetailTypeCont.MachineAdapterInfo, ResManager.GetString("Res_MachineName"),
                ResManager.GetString(oData.MeasureData.MeasDataInfo.MachineName));

            // 測定長
            CheckDoubleNominalData lengthCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasLength, 3, UnitManager.E_ValueType.Position);
            // The Optscope sequence adds no range, force, speed, direction or stylus rows. Length
            // and pitch use the same formatting as the common sequence.
            this.Add(DataDetailTypeCont.MeasureLength, ResManager.GetString("Res_MeasureLength"), this.CD2DDV(lengthCheckDoubleNominalData));

            // 測定ﾋﾟｯﾁ
            CheckDoubleNominalData pitchCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.MeasPitch, 3, UnitManager.E_ValueType.Pitch);
            this.Add(DataDetailTypeCont.MeasurePitch, ResManager.GetString("Res_MeasurePitch"), this.CD2DDV(pitchCheckDoubleNominalData));

            // Lensレンズ倍率
            CheckDoubleNominalData lensMagnificationCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.LensMagnification, 4, UnitManager.E_ValueType.LensMagnification);
            // Lens magnification and exposure time are wrapped with 4 as the integer argument.
            // They are formatted by CD2DDVNonZelo, not CD2DDV, so they go through
            // ToSystemStringNonZero.
            this.Add(DataDetailTypeCont.LensMagnification, ResManager.GetString("Res_LensMagnification"), CD2DDVNonZelo(lensMagnificationCheckDoubleNominalData));

            // Exposure Time
            CheckDoubleNominalData exposureTimeCheckDoubleNominalData = new CheckDoubleNominalData(oData.MeasureData.MeasDataInfo.ExposureTime, 4, UnitManager.E_ValueType.ExposureTime);
            this.Add(DataDetailTypeCont.ExposureTime, ResManager.GetString("Res_ExposureTime"), CD2DDVNonZelo(exposureTimeCheckDoubleNominalData));

            // Lens登録名
            this.Add(DataDetailTypeCont.LensRegistrationName, ResManager.GetString("Res_LensRegistrationName"), oData.MeasureData.MeasDataInfo.LensRegistrationName);

            // Serial Number : Lens シリアル番号
            this.Add(DataDetailTypeCont.LensSerialNumber, ResManager.GetString("Res_LensSerialNumber"), oData.MeasureData.MeasDataInfo.LensSerialNumber);

            // The label key for the measurement mode is read from the EnumResKeyAttribute on the
            // enum value and then localized. The Z-axis origin row below is built the same way.
            this.Add(DataDetailTypeCont.MeasurementMode, ResManager.GetString("Res_MeasModeChange"),
                ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(oData.MeasureData.MeasDataInfo.MeasurementMode).ResKey));

            // AbnormalPointsRemoval Filter
            this.Add(DataDetailTypeCont.AbnormalPointsRemovalFilterName, ResManager.GetString("Res_AbnormalPointsRemovalFilterName"), oData.MeasureData.MeasDataInfo.AbnormalPointsRemovalFilterName);

            // AbnormalPointsRemoval Method
            this.Add(DataDetailTypeCont.AbnormalPointsRemovalMethod, ResManager.GetString("Res_AbnormalPointsRemovalMethod"), oData.MeasureData.MeasDataInfo.AbnormalPointsRemovalMethod);

            // Covexes Origin Position z
            this.Add(DataDetailTypeCont.ZAxisOriginPosition, ResManager.GetString("Res_ZAxisOriginPosition"), ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(oData.MeasureData.MeasDataInfo.ZAxisOriginPosition).ResKey));

            // Phase Correction
            var phaseCorrection = oData.MeasureData.MeasDataInfo.IsPhaseCorrection ? "Res_On" : "Res_Off";
            // IsPhaseCorrection picks the On or Off resource key, and that key is then localized.
            this.Add(DataDetailTypeCont.PhaseCorrection, ResManager.GetString("Res_PhaseCorrection"), ResManager.GetString(phaseCorrection));
        }


        #region Utility...

        /// <summary>
        /// 値単位取得
        /// </summary>
        /// <remarks>CheckDoubleの内容で変換します</remarks>
        /// <param name="oData">データ</param>
        /// <returns>文字列</returns>
        private string CD2DDV(CheckDouble oData)
        {
            // The value type chooses the converter, which is fetched twice. The converted value
            // text and the unit string are joined with no separator, and the unit always follows
            // the value.
            return UnitManager.UnitChange(oData.ValueType).ToSystemString(oData.Data) + UnitManager.UnitChange(oData.ValueType).UnitString;
        }

        /// <summary>
        /// 値単位取得
        /// </summary>
        /// <remarks>CheckDoubleの内容で変換します</remarks>
        /// <param name="oData">データ</param>
        /// <returns>文字列</returns>
        private static string CD2DDVNonZelo(CheckDouble oData)
        {
            // Static and otherwise identical to CD2DDV, except that the value text comes from
            // ToSystemStringNonZero.
            return UnitManager.UnitChange(oData.ValueType).ToSystemStringNonZero(oData.Data) + UnitManager.UnitChange(oData.ValueType).UnitString;
        }

        #endregion Utility...

        #endregion PrivateMethod
    }
}
