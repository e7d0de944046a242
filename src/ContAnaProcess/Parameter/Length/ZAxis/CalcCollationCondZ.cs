/*
 * Configures the collation-condition base for Z-axis length data. It passes three checkers
 * starting at 0.0: a Z collation checker, then two instances of one shared Z range-checker class.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis
{
    /// <summary>
    /// 判定基準値(DevZ)を表したクラス
    /// </summary>
    [Serializable]
    public class CalcCollationCondZ : CalcCollationCond
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCollationCondZ() : base(new CheckDoubleZCollation(0.0),
                                           new CheckDoubleZMinusLimitToPlusLimit(0.0),
                                           new CheckDoubleZMinusLimitToPlusLimit(0.0))
        {
        }

        /// <summary>
        /// データ種別を取得します。
        /// </summary>
        public override E_CollationDataType DataType
        {
            // Returns Z so that code holding only the base type can tell this condition applies to
            // the Z axis.
            get { return E_CollationDataType.Z; }
        }
    }
}
