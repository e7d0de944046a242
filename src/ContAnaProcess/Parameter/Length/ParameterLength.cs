/*
 * Common base of the deviation, distance and axis parameters. It forwards the value check,
 * resource key, line condition, collation condition and drawing object unchanged to
 * ParameterValue. It adds one rule: the value used in calculations is the measured value passed
 * through the unit tool, not Actual itself.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length
{
    /// <summary>
    /// 長さパラメータクラスです。
    /// </summary>
    [Serializable]
    public abstract class ParameterLength : ParameterValue
    {
        /// <summary>
        /// 長さパラメータのコンストラクタです。
        /// </summary>
        /// <param name="oCheckDouble">値の入力チェック条件</param>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線条件値</param>
        /// <param name="oCalcCollationCond">比較計算チェック条件</param>
        /// <param name="oDimensionLineDraw">寸法線描画オブジェクト</param>
        protected ParameterLength(CheckDoubleContAna oCheckDouble, string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCond, DimensionLineDraw oDimensionLineDraw)
            : base(oCheckDouble, reskey, oDimensionLineCond, oCalcCollationCond, oDimensionLineDraw)
        {
            //none
        }

        /// <summary>
        /// [OperationData]演算用の値(単位mmorInch単位系変換済)を取得します（読取専用）。
        /// </summary>
        public override double OperationData
        {
            // The conversion runs on every read, so OperationData always follows the current
            // Actual; number and operation parameters return Actual unchanged instead.
            get { return ContAnaUnitTool.UMtoMMorInch(Actual); }
        }

        
    }
}
