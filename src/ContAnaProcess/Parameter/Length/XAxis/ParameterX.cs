/*
 * Base for X-axis parameters: it fixes the value check to the full X range, reports length as the
 * tolerance kind and keeps the collation Nominal in step with the measured value.
 * InitCollationInfo and UpdateCollationInfo both go through SetCollationInfo, which rounds Actual
 * in the system unit according to the X rounding setting. UpdateCollationInfo then also recomputes
 * the limits from the tolerance grade condition it is given.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// X軸パラメータクラスです。
    /// </summary>
    [Serializable]
    public abstract class ParameterX : ParameterLength
    {
        /// <summary>
        /// X軸パラメータのコンストラクタです。
        /// </summary>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線条件値</param>
        /// <param name="oCalcCollationCond">比較計算チェック条件</param>
        /// <param name="oDimensionLineDraw">寸法線描画オブジェクト</param>
        protected ParameterX(string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCond, DimensionLineDraw oDimensionLineDraw)
            : base(new CheckDoubleXFull(0.0), reskey, oDimensionLineCond, oCalcCollationCond, oDimensionLineDraw)
        {
            //none
        }

        /// <summary>
        /// First-time setup only sets Nominal and does not touch the limits, unlike
        /// UpdateCollationInfo.
        /// </summary>
        public override void InitCollationInfo()
        {
            //比較計算対象
            SetCollationInfo();
        }

        /// <summary>
        /// 公差等級比較条件を更新します。
        /// </summary>
        /// <param name="oToleranceGradeCond">更新する公差等級比較条件</param>
        public override void UpdateCollationInfo(ToleranceGradeCond oToleranceGradeCond)
        {
            //比較計算対象
            SetCollationInfo();

            //公差値の更新
            InitUpperLowerLimit(oToleranceGradeCond);
        }


        /// <summary>
        /// 比較計算対象値を設定します。
        /// </summary>
        private void SetCollationInfo()
        {
            //銘板表示データを算出
            int round = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueX;

            //なし
            if (round == 0)
            {
                // A setting of 0 leaves Actual unrounded as the nominal, and the unit conversion
                // is skipped.
                CalcCollationCond.Nominal = this.Actual;
                return;
            }

            // Rounding runs in the system unit; with a setting of 4, ToRound gets 3 as its digit
            // argument.
            double valueSystem = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueX).ToSystem(this.Actual);
            double resultSystem = UnitChangeFunction.ToRound(valueSystem, round - 1);
            // Converted back with the same X unit type as the forward conversion, so Nominal ends
            // up in the unit Actual was given in.
            CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueX).FromSystem(resultSystem);
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType ToleranceLengthType
        {
            // Same length tolerance kind as the dimension and Z bases.
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType.Length; } //長さ
        }
    }
}
