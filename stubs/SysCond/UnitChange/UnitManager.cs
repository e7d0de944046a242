// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;

namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// The unit setting and the unit change of each kind of value.
    /// </summary>
    public static class UnitManager
    {
        #region Enum
        /// <summary>
        /// Kinds of values, in groups: lengths (stored µm), angles (stored radian), angles shown as
        /// degree-minute-second, radians, micrometres (MicroMeterShow, a µm value as shown, is a length), percentages, plain numbers.
        /// </summary>
        public enum E_ValueType
        {
            ANA_RCOORDINATE, ANA_XVALUE, ANA_ZVALUE, BinGridLength, CenterInterval, ContAnaError,
            ContAnaValueDeviation, ContAnaValueDimension, ContAnaValueX, ContAnaValueZ,
            ContAna_PlanPrfSetPolarRadius, ContAna_PlanPrfSetRectX, ContAna_PlanPrfSetRectY, Coordinate,
            DetectorDistance, Deviation, Dimension, Distance, E_Length,
            E_ValueDimensionStep, E_ValueSelrazoStep, E_ValueZStep, ExtractThresholdPitch, H_Amp, Height,
            LOGICAL_DISTANCE, Length, LengthError, LengthIncrementalQuantity, MeasPitch,
            MeasPitchIndexMode, Pitch, PointInterval, Position, Radius, RrCoord, RxCoord, RzCoord,
            SmallLength, VT_DIMENSION1, X, Z, Z_Axis, eDeviation, eDimension, eX, eZ, mm, pp_PointInterval, 合否判定偏差,
            ANA_ACOORDINATE, Angle, Angle002, AngleFull, AngleMm, ContAngle, ContAna_PlanPrfSetPolarAngle,
            D105, DegreeNoLoop, DevelopAngle, E_ValueDegreeStep, RxAngleRad, T_Angle, eAngle,
            DMS, Degree_DMS,
            RADIAN, Rad, Radian,
            MicroMeter, MicroMeterDiff, MicroMeterShow, um,
            PERCENTAGE, Percent,
            BASEINCH, ContAnaOperation, CorrectionCoefficient, D104, D107, D108, Disp_RATIO_VALUE,
            Double, E_500, ExposureTime, Force, LensMagnification, LongMul100, Magnification, Number,
            Rankings, Rate, Speed, T_Axis, Time, U_PARA, U_SECONDARY_MODULUS, Unknown, Zoom_Pixel, eCount,
            none,
            // Stylus lengths and the λs cut-off: stored µm, shown as lengths, their digit counts given in µm.
            Disp_STYLUS_ARM_LENGTH, LENGTH
        }
        #endregion

        #region Field
        private static readonly IUnitChange moLength = new UnitChangeContLength();
        private static readonly IUnitChange moAngle = new UnitChangeContAngle(false);
        private static readonly IUnitChange moDms = new UnitChangeContAngle(true);
        private static readonly IUnitChange moRadian = new UnitChangeScale(1.0, "rad", 0);
        private static readonly IUnitChange moMicroMeter = new UnitChangeScale(1.0, "\u00B5m", 0);
        private static readonly IUnitChange moPercent = new UnitChangeScale(1.0, "%", 0);
        private static readonly IUnitChange moPlain = new UnitChangeScale(1.0, string.Empty, 0);
        private static readonly IUnitChange moStylusLength = new UnitChangeContLength(3);
        #endregion

        #region Property
        /// <summary>Unit in which lengths are shown.</summary>
        public static E_LengthUnitType LengthUnit { get; set; }
        #endregion

        #region Method
        /// <summary>The unit change of the kind eValueType.</summary>
        public static IUnitChange UnitChange(E_ValueType eValueType)
        {
            return eValueType < E_ValueType.ANA_ACOORDINATE || eValueType == E_ValueType.MicroMeterShow ? moLength
                : eValueType < E_ValueType.DMS ? moAngle
                : eValueType < E_ValueType.RADIAN ? moDms
                : eValueType < E_ValueType.MicroMeter ? moRadian
                : eValueType < E_ValueType.PERCENTAGE ? moMicroMeter
                : eValueType < E_ValueType.BASEINCH ? moPercent
                : eValueType < E_ValueType.Disp_STYLUS_ARM_LENGTH ? moPlain
                : moStylusLength;
        }
        #endregion
    }
}
