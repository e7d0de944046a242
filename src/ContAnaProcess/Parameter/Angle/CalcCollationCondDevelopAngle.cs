/*
 * Collation condition for develop-angle parameters. It reports the Angle data type and gives the
 * base three checkers, each created with 0: a CheckDoubleDevelopAngleMinusLimitToPlusLimit for the
 * nominal, and a CheckDoubleAngleMinus360ToPlus360 for each of the upper and lower limits.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// 展開角度関連パラメータ用照合条件クラス
    /// </summary>
    [Serializable]
    public class CalcCollationCondDevelopAngle : CalcCollationCond
    {
        #region プロパティ

        /// <summary>
        /// <see cref="CalcCollationCond.DataType"/>
        /// </summary>
        public override E_CollationDataType DataType
        {
            // Develop-angle conditions share the Angle data type with ordinary angle conditions.
            get { return E_CollationDataType.Angle; }
        }
        #endregion

        #region メソッド

        /// <summary>
		/// コンストラクタ
		/// </summary>
        public CalcCollationCondDevelopAngle()
            : base(new CheckDoubleDevelopAngleMinusLimitToPlusLimit(0), new CheckDoubleAngleMinus360ToPlus360(0), new CheckDoubleAngleMinus360ToPlus360(0))
		{
        }
        #endregion
    }
}
