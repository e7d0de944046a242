/*
 * Defines the error codes for the partial composition calculation as shared static instances of a
 * sealed CalcErrorCode subclass, each created with no arguments.
 */
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.PartialComposition
{
    /// <summary>
    /// CalcPartialComposition throws NoCandidatePoint, PointCountOver, EffectiveRangeOver and
    /// InvalidCalcPoints wrapped in TimsCalcException.
    /// </summary>
    public sealed class CalcPartialComposition_ErrorCode : CalcErrorCode
    {
        /// <summary>
        /// 部分合成候補点がない
        /// </summary>
        public static readonly CalcPartialComposition_ErrorCode NoCandidatePoint = new CalcPartialComposition_ErrorCode();
        /// <summary>
        /// 部分合成計算エラー
        /// </summary>
        public static readonly CalcPartialComposition_ErrorCode CalcError = new CalcPartialComposition_ErrorCode();
        /// <summary>
        /// 計算波形の点数上限エラー
        /// </summary>
        public static readonly CalcPartialComposition_ErrorCode PointCountOver = new CalcPartialComposition_ErrorCode();
        /// <summary>
        /// 計算波形の有効範囲上限エラー
        /// </summary>
        public static readonly CalcPartialComposition_ErrorCode EffectiveRangeOver = new CalcPartialComposition_ErrorCode();
        /// <summary>
        /// 部分合成計算の無効な境界点
        /// </summary>
        public static readonly CalcPartialComposition_ErrorCode InvalidCalcPoints = new CalcPartialComposition_ErrorCode();
    }
}
