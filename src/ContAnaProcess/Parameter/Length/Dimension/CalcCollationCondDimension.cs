/*
 * Sets up the collation-condition base for dimension data with three checkers that each start at
 * 0.0. A collation checker comes first, followed by two instances of one shared range-checker
 * class.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// 判定基準値(長さ:寸法)を表したクラス
    /// </summary>
    [Serializable]
    public class CalcCollationCondDimension : CalcCollationCond
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCollationCondDimension() : base(new CheckDoubleDimensionCollation(0.0),
                                                    new CheckDoubleDimensionMinusLimitToPlusLimit(0.0),
                                                    new CheckDoubleDimensionMinusLimitToPlusLimit(0.0))
        {
        }

        /// <summary>
        /// データ種別を取得します。
        /// </summary>
        public override E_CollationDataType DataType
        {
            // Returns Dimension, so code that holds only the base type can identify the data kind.
            get { return E_CollationDataType.Dimension; }
        }
    }
}
