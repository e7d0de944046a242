/*
 * Configures the collation-condition base for X-axis length data. It passes three checkers
 * starting at 0.0: an X collation checker, then two instances of one shared X range-checker class.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// 判定基準値(長さ:X軸)を表したクラス
    /// </summary>
    [Serializable]
    public class CalcCollationCondX : CalcCollationCond
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCollationCondX() : base(new CheckDoubleXCollation(0.0),
                                           new CheckDoubleXMinusLimitToPlusLimit(0.0),
                                           new CheckDoubleXMinusLimitToPlusLimit(0.0))
        {
        }

        /// <summary>
        /// データ種別を取得します。
        /// </summary>
        public override E_CollationDataType DataType
        {
            // Returns X so that code holding only the base type can tell this condition applies to
            // the X axis.
            get { return E_CollationDataType.X; }
        }
    }
}
