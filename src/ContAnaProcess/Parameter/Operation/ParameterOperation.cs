/*
 * Base for operation-result parameters. It fixes a full-range operation value check and an
 * operation collation condition, so subclasses pass only a resource key. At collation setup it
 * rounds Actual in the system unit according to the operation rounding setting to get Nominal. It
 * reports operation as its tolerance kind and hands Actual unchanged to calculations.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation
{
    /// <summary>
    /// 演算パラメータクラスです。
    /// </summary>
    [Serializable]
    public abstract class ParameterOperation : ParameterValue
    {
        /// <summary>
        /// 演算パラメータのコンストラクタです。
        /// </summary>
        /// <param name="sResKey">リソースキー</param>
        protected ParameterOperation(string sResKey)
            : base(new CheckDoubleOperationFull(0.0), sResKey, null, new CalcCollationCondOperation(), null)
        {
            //none
        }

        /// <summary>
        /// Reads the operation rounding setting, which ValueEccentricity reads as well.
        /// </summary>
        public override void InitCollationInfo()
        {
            //銘板表示データを算出
            int round = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueOperation;

            //なし
            if (round == 0)
            {
                // A setting of 0 means the unrounded result becomes the nominal.
                CalcCollationCond.Nominal = this.Actual;
                return;
            }


            //Actualの値を代入
            double valueSystem = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaOperation).ToSystem(this.Actual);
            // The digit argument is one less than the setting (for example, 2 for a setting of 3),
            // and the operation unit type is used in both directions.
            double resultSystem = UnitChangeFunction.ToRound(valueSystem, round - 1);
            CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaOperation).FromSystem(resultSystem);
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            get { return E_ToleranceLengthType.Operation; } //演算
        }

        /// <summary>
        /// [OperationData]演算用の値(単位mmorInch単位系変換済)を取得します（読取専用）。
        /// </summary>
        public override double OperationData
        {
            // No unit conversion is applied, so operation results feed further calculations
            // exactly as stored.
            get { return Actual; }
        }
    }
}
