/*
 * Base for deviation parameters that take no part in collation: it passes no line condition,
 * collation condition or drawing object, leaves InitCollationInfo empty and reports no tolerance
 * kind.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// 偏芯なしパラメータ用クラス。
    /// </summary>
    [Serializable]
    public abstract class ParameterDeviationNone : ParameterDeviation
    {
        /// <summary>
        /// 偏芯なしパラメータコンストラクタ
        /// </summary>
        /// <param name="sReskey">リソースキー</param>
        protected ParameterDeviationNone(string sReskey)
            : base(sReskey, null, null, null)
        {
        }

        /// <summary>
        /// Replaces the rounding step of ParameterDeviation, which writes Nominal on a collation
        /// condition this class never supplies.
        /// </summary>
        public override void InitCollationInfo()
        {
            //処理なし
        }


        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            get { return E_ToleranceLengthType.None; }  //なし
        }
    }
}
