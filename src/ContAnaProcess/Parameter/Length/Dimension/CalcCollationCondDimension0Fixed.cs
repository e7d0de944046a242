/*
 * Collation condition for distance values held to a zero base: a dimension collation check plus
 * two zero-to-plus-limit checks, all starting from 0.0.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// 比較計算チェック条件(距離0固定)クラスです。
    /// </summary>
    [Serializable]
    public class CalcCollationCondDimension0Fixed : CalcCollationCond
    {
        public CalcCollationCondDimension0Fixed()
            : base(new CheckDoubleDimensionCollation(0.0),
                   new CheckDoubleDimension0ToPlusLimit(0.0),
                   new CheckDoubleDimension0ToPlusLimit(0.0))
        { }

        public override E_CollationDataType DataType
        {
            // Reported as Dimension0Fixed to mark the zero-based limit rule.
            get { return E_CollationDataType.Dimension0Fixed; }
        }
    }
}
