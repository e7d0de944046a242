/*
 * Number parameter under the Res_SumNumberPitch key, set up the same way as ValueSum and
 * ValueSumMount. It has a full-range number check, takes no part in collation and has no tolerance
 * kind. Its calculation value is Actual unchanged.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number
{
    /// <summary>
    /// m_ValueSumPitch パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueSumPitch : ParameterValue
    {
        /// <summary>
        /// m_ValueSumPitch パラメータのコンストラクタです。
        /// </summary>
        public ValueSumPitch()
            : base(new CheckDoubleNumberFull(0.0), "Res_SumNumberPitch", null, null, null)
        {
            //none
        }

        /// <summary>
        /// No collation condition is passed to the base, so there is nothing to initialise.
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
            get { return E_ToleranceLengthType.None; } //なし
        }

        /// <summary>
        /// [OperationData]演算用の値(単位mmorInch単位系変換済)を取得します（読取専用）。
        /// </summary>
        public override double OperationData
        {
            // Returned without the unit conversion used by the length parameters, so calculations
            // see the stored number directly.
            get { return Actual; }
        }
    }
}
