/*
 * Configures the shared collation-condition base for angle data by handing it three checker
 * objects, each starting at 0.0. The first checker uses a different range class from the second
 * and third, which share one class.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// 判定基準値(角度)を表したクラス
    /// </summary>
    [Serializable]
    public class CalcCollationCondAngle : CalcCollationCond
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCollationCondAngle() : base(new CheckDoubleAngleMinusLimitToPlusLimit(0.0),
                                               new CheckDoubleAngleMinus360ToPlus360(0.0),
                                               new CheckDoubleAngleMinus360ToPlus360(0.0))
        {
        }

        /// <summary>
        /// データ種別を取得します。
        /// </summary>
        public override E_CollationDataType DataType
        {
            // Reports Angle so that code holding only the base type can tell which kind of data
            // this condition describes.
            get { return E_CollationDataType.Angle; }
        }
    }
}
