// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing.Param
{
    /// <summary>
    /// Resource keys of the measuring-information table; each constant is its own key, turned into text by ResManager.
    /// </summary>
    public static class ContAnaConstants
    {
        /// <summary>Key Res_AbnormalPointsRemovalFilterName.</summary>
        public const string Res_AbnormalPointsRemovalFilterName = "Res_AbnormalPointsRemovalFilterName";

        /// <summary>Key Res_AbnormalPointsRemovalMethod.</summary>
        public const string Res_AbnormalPointsRemovalMethod = "Res_AbnormalPointsRemovalMethod";

        /// <summary>Key Res_AfGain.</summary>
        public const string Res_AfGain = "Res_AfGain";

        /// <summary>Key Res_AfMode.</summary>
        public const string Res_AfMode = "Res_AfMode";

        /// <summary>Key Res_AnalysisData.</summary>
        public const string Res_AnalysisData = "Res_AnalysisData";

        /// <summary>Key Res_ArmHeight.</summary>
        public const string Res_ArmHeight = "Res_ArmHeight";

        /// <summary>Key Res_ArmLength.</summary>
        public const string Res_ArmLength = "Res_ArmLength";

        /// <summary>Key Res_AutoProbe.</summary>
        public const string Res_AutoProbe = "Res_AutoProbe";

        /// <summary>Key Res_AverageCalculation.</summary>
        public const string Res_AverageCalculation = "Res_AverageCalculation";

        /// <summary>Key Res_AxisXConstancy.</summary>
        public const string Res_AxisXConstancy = "Res_AxisXConstancy";

        /// <summary>Key Res_Content.</summary>
        public const string Res_Content = "Res_Content";

        /// <summary>Key Res_DoNot.</summary>
        public const string Res_DoNot = "Res_DoNot";

        /// <summary>Key Res_EdgeMeas.</summary>
        public const string Res_EdgeMeas = "Res_EdgeMeas";

        /// <summary>Key Res_ExposureTime.</summary>
        public const string Res_ExposureTime = "Res_ExposureTime";

        /// <summary>Key Res_ItemName.</summary>
        public const string Res_ItemName = "Res_ItemName";

        /// <summary>Key Res_Label.</summary>
        public const string Res_Label = "Res_Label";

        /// <summary>Key Res_LeadAngleProjection.</summary>
        public const string Res_LeadAngleProjection = "Res_LeadAngleProjection";

        /// <summary>Key Res_LensMagnification.</summary>
        public const string Res_LensMagnification = "Res_LensMagnification";

        /// <summary>Key Res_LensRegistrationName.</summary>
        public const string Res_LensRegistrationName = "Res_LensRegistrationName";

        /// <summary>Key Res_LensSerialNumber.</summary>
        public const string Res_LensSerialNumber = "Res_LensSerialNumber";

        /// <summary>Key Res_LineConstancy.</summary>
        public const string Res_LineConstancy = "Res_LineConstancy";

        /// <summary>Key Res_LotNumber.</summary>
        public const string Res_LotNumber = "Res_LotNumber";

        /// <summary>Key Res_MachineName.</summary>
        public const string Res_MachineName = "Res_MachineName";

        /// <summary>Key Res_MaxValidData.</summary>
        public const string Res_MaxValidData = "Res_MaxValidData";

        /// <summary>Key Res_MeanValue.</summary>
        public const string Res_MeanValue = "Res_MeanValue";

        /// <summary>Key Res_MeasEndPosition.</summary>
        public const string Res_MeasEndPosition = "Res_MeasEndPosition";

        /// <summary>Key Res_MeasForce.</summary>
        public const string Res_MeasForce = "Res_MeasForce";

        /// <summary>Key Res_MeasModeChange.</summary>
        public const string Res_MeasModeChange = "Res_MeasModeChange";

        /// <summary>Key Res_MeasRange.</summary>
        public const string Res_MeasRange = "Res_MeasRange";

        /// <summary>Key Res_MeasStartPosition.</summary>
        public const string Res_MeasStartPosition = "Res_MeasStartPosition";

        /// <summary>Key Res_MeasureDate.</summary>
        public const string Res_MeasureDate = "Res_MeasureDate";

        /// <summary>Key Res_MeasureDirection.</summary>
        public const string Res_MeasureDirection = "Res_MeasureDirection";

        /// <summary>Key Res_MeasureLength.</summary>
        public const string Res_MeasureLength = "Res_MeasureLength";

        /// <summary>Key Res_MeasurePitch.</summary>
        public const string Res_MeasurePitch = "Res_MeasurePitch";

        /// <summary>Key Res_MeasureSpeed.</summary>
        public const string Res_MeasureSpeed = "Res_MeasureSpeed";

        /// <summary>Key Res_MeasureTime.</summary>
        public const string Res_MeasureTime = "Res_MeasureTime";

        /// <summary>Key Res_MinValidData.</summary>
        public const string Res_MinValidData = "Res_MinValidData";

        /// <summary>Key Res_OFF.</summary>
        public const string Res_OFF = "Res_OFF";

        /// <summary>Key Res_ON.</summary>
        public const string Res_ON = "Res_ON";

        /// <summary>Key Res_Off.</summary>
        public const string Res_Off = "Res_Off";

        /// <summary>Key Res_On.</summary>
        public const string Res_On = "Res_On";

        /// <summary>Key Res_PhaseCorrection.</summary>
        public const string Res_PhaseCorrection = "Res_PhaseCorrection";

        /// <summary>Key Res_PlusMinus.</summary>
        public const string Res_PlusMinus = "Res_PlusMinus";

        /// <summary>Key Res_PointRate.</summary>
        public const string Res_PointRate = "Res_PointRate";

        /// <summary>Key Res_PreviousRetract.</summary>
        public const string Res_PreviousRetract = "Res_PreviousRetract";

        /// <summary>Key Res_ReferenceDataName.</summary>
        public const string Res_ReferenceDataName = "Res_ReferenceDataName";

        /// <summary>Key Res_RondcomAxisTCounter.</summary>
        public const string Res_RondcomAxisTCounter = "Res_RondcomAxisTCounter";

        /// <summary>Key Res_SampleNumber.</summary>
        public const string Res_SampleNumber = "Res_SampleNumber";

        /// <summary>Key Res_SamplingMethod.</summary>
        public const string Res_SamplingMethod = "Res_SamplingMethod";

        /// <summary>Key Res_ScanMethod.</summary>
        public const string Res_ScanMethod = "Res_ScanMethod";

        /// <summary>Key Res_StylusComment.</summary>
        public const string Res_StylusComment = "Res_StylusComment";

        /// <summary>Key Res_StylusRadiusR.</summary>
        public const string Res_StylusRadiusR = "Res_StylusRadiusR";

        /// <summary>Key Res_StylusRadiusR1.</summary>
        public const string Res_StylusRadiusR1 = "Res_StylusRadiusR1";

        /// <summary>Key Res_StylusRadiusR10.</summary>
        public const string Res_StylusRadiusR10 = "Res_StylusRadiusR10";

        /// <summary>Key Res_StylusRadiusR11.</summary>
        public const string Res_StylusRadiusR11 = "Res_StylusRadiusR11";

        /// <summary>Key Res_StylusRadiusR2.</summary>
        public const string Res_StylusRadiusR2 = "Res_StylusRadiusR2";

        /// <summary>Key Res_StylusRadiusR3.</summary>
        public const string Res_StylusRadiusR3 = "Res_StylusRadiusR3";

        /// <summary>Key Res_StylusRadiusR4.</summary>
        public const string Res_StylusRadiusR4 = "Res_StylusRadiusR4";

        /// <summary>Key Res_StylusRadiusR5.</summary>
        public const string Res_StylusRadiusR5 = "Res_StylusRadiusR5";

        /// <summary>Key Res_StylusRadiusR6.</summary>
        public const string Res_StylusRadiusR6 = "Res_StylusRadiusR6";

        /// <summary>Key Res_StylusRadiusR7.</summary>
        public const string Res_StylusRadiusR7 = "Res_StylusRadiusR7";

        /// <summary>Key Res_StylusRadiusR8.</summary>
        public const string Res_StylusRadiusR8 = "Res_StylusRadiusR8";

        /// <summary>Key Res_StylusRadiusR9.</summary>
        public const string Res_StylusRadiusR9 = "Res_StylusRadiusR9";

        /// <summary>Key Res_Stype.</summary>
        public const string Res_Stype = "Res_Stype";

        /// <summary>Key Res_VerticalSensibilityCoefficientK.</summary>
        public const string Res_VerticalSensibilityCoefficientK = "Res_VerticalSensibilityCoefficientK";

        /// <summary>Key Res_ZAxisOriginPosition.</summary>
        public const string Res_ZAxisOriginPosition = "Res_ZAxisOriginPosition";
    }
}
