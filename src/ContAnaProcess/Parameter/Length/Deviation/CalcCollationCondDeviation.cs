/*
 * Collation condition for deviation values whose limits may lie below or above zero, with a
 * collation check and two limit checks all starting at 0.0.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// 比較計算チェック条件(偏芯)クラスです。
    /// </summary>
    [Serializable]
    public class CalcCollationCondDeviation : CalcCollationCond
    {
        /// <summary>
        /// The two limit checks use the minus-to-plus-limit range, where the zero-fixed variant
        /// uses zero-to-plus-limit.
        /// </summary>
        public CalcCollationCondDeviation()
            : base(new CheckDoubleDeviationCollation(0.0),
                   new CheckDoubleDeviationMinusLimitToPlusLimit(0.0),
                   new CheckDoubleDeviationMinusLimitToPlusLimit(0.0))
        { }

        public override E_CollationDataType DataType
        {
            // The reported kind lets code tell this condition from the zero-fixed one.
            get { return E_CollationDataType.Deviation; }
        }

    }
}
