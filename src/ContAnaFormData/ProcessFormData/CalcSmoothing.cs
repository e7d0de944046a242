/*
 * Smooths a 2D point array using either a plain or a polar smoothing condition. The two condition
 * overloads read the smoothing type, pitch and cut level from their condition object and hand them
 * to the third overload, which calls the point-array median or moving-average calculation and
 * returns its result.
 */
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData
{
    /// <summary>
    /// 高品位化計算
    /// </summary>
    static class CalcSmoothing
    {
        #region Smoothing
        /// <summary>
        /// 高品位化計算
        /// </summary>
        /// <param name="oSmoothingCond"></param>
        /// <param name="oPointArray2d"></param>
        /// <returns></returns>
        internal static IRPointArray2d Smoothing(SmoothingCond oSmoothingCond, IRPointArray2d oPointArray2d)
        {
            // The plain condition keeps pitch and cut level in CutLevelPitchCond.
            return Smoothing(
                oSmoothingCond.SmoothingTypeCond.Type,
                oSmoothingCond.CutLevelPitchCond.Pitch,
                oSmoothingCond.CutLevelPitchCond.CutLevel,
                oPointArray2d
                );
        }
        /// <summary>
        /// 高品位化計算
        /// </summary>
        /// <param name="oSmoothingPolarCond"></param>
        /// <param name="oPointArray2d"></param>
        /// <returns></returns>
        internal static IRPointArray2d Smoothing(SmoothingPolarCond oSmoothingPolarCond, IRPointArray2d oPointArray2d)
        {
            // The polar condition keeps them in CutLevelPitchPolarCond, but they reach the same
            // calculation.
            return Smoothing(
                oSmoothingPolarCond.SmoothingTypeCond.Type,
                oSmoothingPolarCond.CutLevelPitchPolarCond.Pitch,
                oSmoothingPolarCond.CutLevelPitchPolarCond.CutLevel,
                oPointArray2d
                );
        }
        /// <summary>
        /// 高品位化計算
        /// </summary>
        internal static IRPointArray2d Smoothing(
            SmoothingTypeCond.E_SmoothingType eType,
            double dPitch,
            double dCutLevel,
            IRPointArray2d oPointArray2d
            )
        {
            // Only Median selects the median filter; every other smoothing type value falls
            // through to the moving average.
            if (eType == SmoothingTypeCond.E_SmoothingType.Median)
            {
                return Smoothing_PointArray.CalcMedian(dPitch, dCutLevel, oPointArray2d);
            }
            else
            {
                return Smoothing_PointArray.CalcMovingAverage(dPitch, dCutLevel, oPointArray2d);
            }
        }
        #endregion
    }
}
