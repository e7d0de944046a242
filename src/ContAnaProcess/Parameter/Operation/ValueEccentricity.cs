/*
 * Eccentricity parameter that derives from ParameterValue directly rather than ParameterOperation.
 * It uses the zero-to-below-one operation check where ParameterOperation fixes the full range. It
 * still reads the operation rounding setting, uses the operation unit type and reports the
 * operation tolerance kind. It passes no line condition, collation condition or drawing object to
 * the base.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation
{
    /// <summary>
    /// m_ValueEccentricity パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueEccentricity : ParameterValue
    {
        /// <summary>
        /// m_ValueEccentricity パラメータのコンストラクタです。
        /// </summary>
        public ValueEccentricity()
            : base(new CheckDoubleOperation0ToLess1(0.0), "Res_Eccentricity", null, null, null)
        {
            //none
        }

        /// <summary>
        /// Repeats the rounding of ParameterOperation.InitCollationInfo step for step, so a change
        /// to one should be mirrored in the other.
        /// </summary>
        public override void InitCollationInfo()
        {
            //銘板表示データを算出
            int round = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueOperation;

            //なし
            if (round == 0)
            {
                // A setting of 0 gives the raw Actual as the nominal, with no unit conversion.
                CalcCollationCond.Nominal = this.Actual;
                return;
            }


            //Actualの値を代入
            double valueSystem = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaOperation).ToSystem(this.Actual);
            // ToRound gets the setting minus one, so a setting of 1 passes 0.
            double resultSystem = UnitChangeFunction.ToRound(valueSystem, round - 1);
            // Converted back with the operation unit type, the same one used before rounding.
            CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaOperation).FromSystem(resultSystem);
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType ToleranceLengthType
        {
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType.Operation; } //演算
        }

        /// <summary>
        /// [OperationData]演算用の値(単位mmorInch単位系変換済)を取得します（読取専用）。
        /// </summary>
        public override double OperationData
        {
            // No unit conversion is applied, as in the other operation parameters.
            get { return Actual; }
        }
    }
}
