/*
 * Collation condition for operation results: all three checks are full-range operation checks
 * starting from 0.0.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation
{
    /// <summary>
    /// 比較計算チェック条件(演算)クラスです。
    /// </summary>
    [Serializable]
    public class CalcCollationCondOperation : CalcCollationCond
    {
        public CalcCollationCondOperation()
            : base(new CheckDoubleOperationFull(0.0),
                   new CheckDoubleOperationFull(0.0),
                   new CheckDoubleOperationFull(0.0))
        { }

        public override E_CollationDataType DataType
        {
            // Reported as Operation, matching the operation tolerance kind of its parameters.
            get { return E_CollationDataType.Operation; }
        }
    }
}
