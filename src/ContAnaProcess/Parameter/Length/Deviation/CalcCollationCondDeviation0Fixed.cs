/*
 * Collation condition for deviation values held to a zero base; straightness, parallelism and
 * profile-line parameters use it.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// 比較計算チェック条件(偏心0固定)クラスです。
    /// </summary>
    [Serializable]
    public class CalcCollationCondDeviation0Fixed : CalcCollationCond
    {
        /// <summary>
        /// The collation check matches the plain deviation condition, and only the two limit checks
        /// change to the zero-to-plus-limit range.
        /// </summary>
        public CalcCollationCondDeviation0Fixed()
            : base(new CheckDoubleDeviationCollation(0.0),
                   new CheckDoubleDeviation0ToPlusLimit(0.0),
                   new CheckDoubleDeviation0ToPlusLimit(0.0))
        { }

        public override E_CollationDataType DataType
        {
            // Reported as Deviation0Fixed so code can tell it from the signed deviation condition.
            get { return E_CollationDataType.Deviation0Fixed; }
        }

    }
}
