/*
 * Base class for angle parameters. Actual is held by a CheckDoubleAngleFull checker, and the
 * setter brings each value into one turn with Angle2d.Normal360, snapping values at zero or 2π to
 * 0.0. SetCollationInfo copies Actual into the collation condition's nominal, rounding it in
 * system angle units when an angle place count is configured. InitCollationInfo does only that
 * step. UpdateCollationInfo also resets the upper and lower limits from the given tolerance grade.
 * Tolerance calculations read Actual converted to system angle units.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// 角度関連パラメータ
    /// </summary>
    /// <remarks>
    /// 角度関連の部品は共通関連する部分が多いため、
    /// 当クラスで実装する必要がサブクラスで実装できなかった場合にのみ、
    /// サブクラスで実装する。
    /// 
    /// サブクラス内で実装する時は、必ず当クラスの同名メソッドを呼び出してから
    /// 実装すること。
    /// </remarks>
    [Serializable]
    public abstract class ParameterAngle : ParameterValue
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線情報</param>
        /// <param name="oCalcCollationCondAngle">照合情報</param>
        /// <param name="oDimensionLineDraw">寸法線クラス</param>
        protected ParameterAngle(string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCondAngle oCalcCollationCondAngle, DimensionLineDraw oDimensionLineDraw)
            : base(new CheckDoubleAngleFull(0), reskey, oDimensionLineCond, oCalcCollationCondAngle, oDimensionLineDraw)
        {
        }

        /// <summary>
        /// 照合情報の初期化
        /// </summary>
        public override void InitCollationInfo()
        {
            // 照合条件に値を設定する
            SetCollationInfo();
        }

        /// <summary>
        /// 照合情報を更新する
        /// </summary>
        /// <param name="oToleranceGradeCond">許容条件</param>
        public override void UpdateCollationInfo(ToleranceGradeCond oToleranceGradeCond)
        {
            // 照合条件に値を設定する
            SetCollationInfo();

            // 上下限値を初期化
            InitUpperLowerLimit(oToleranceGradeCond);
        }

        /// <summary>
        /// 照合情報を設定する
        /// </summary>
        private void SetCollationInfo()
        {
            // The configured angle place count is truncated to int; 0 means no rounding is set.
            int iGetValue = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueAngle;

            //丸め桁数が設定されていない場合
            if (iGetValue == 0)
            {
                // Without rounding, the nominal is Actual as stored, which the Actual setter has
                // already normalized.
                CalcCollationCond.Nominal = Actual;
            }
            else
            {
                //丸め桁数が設定されている場合
                double dValue;
                double dAngle;

                // Rounding happens in system angle units, so Actual is converted there first and
                // converted back after rounding; the 8 is passed unchanged in both directions.
                dValue = UnitManager.UnitChange(UnitManager.E_ValueType.Angle).ToSystem(Actual, 8);
                // ToRound receives one less than the configured count: a setting of 3 passes 2.
                dAngle = UnitChangeFunction.ToRound(dValue, iGetValue - 1);
                CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.Angle).FromSystem(dAngle, 8);
            }
        }

        /// <summary>
        /// <see cref="ParameterDimensionLine.ToleranceLengthType"/>
        /// </summary>
		public override E_ToleranceLengthType ToleranceLengthType
        {
            get { return E_ToleranceLengthType.Angle; }
        }

        /// <summary>
        /// 公差計算用データ取得
        /// </summary>
        public override double OperationData
        {
            // Tolerance calculation works on the unrounded Actual converted to system angle units,
            // not on the possibly rounded nominal.
            get { return UnitManager.UnitChange(UnitManager.E_ValueType.Angle).ToSystem(Actual); }
        }

        /// <summary>
        /// 測定値
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Actual")]
        public override double Actual
        {
            // Returns the value exactly as the setter stored it. XML loading also goes through
            // that setter by way of the Actual element, so loaded values are normalized too.
            get { return CheckActual.Data; }
            set
            {
                Angle2d oAngle;
                oAngle = new Angle2d(value);
                // Brings the incoming value into one turn before it is stored.
                oAngle.Normal360();
                // Values within angle tolerance of 0 or of 2π are both stored as exactly 0.0, so a
                // reading just under a full turn does not survive as a near-2π value.
                if (JudgeConstant.IsAngleZero(oAngle.Angle) ||
                    JudgeConstant.IsAngleEqual(oAngle.Angle, Math.PI * 2))
                {
                    oAngle.Angle = 0.0;
                }
                // The CheckDoubleAngleFull checker holds only the normalized value.
                CheckActual.Data = oAngle.Angle;
            }
        }

        /// <summary>
        /// 値がZeroかどうかを判別します
        /// </summary>
        /// <param name="dValue">判定する値</param>
        /// <returns>true:dValueはZero</returns>
        protected override bool IsZero(double dValue)
        {
            // Zero is judged with JudgeConstant's angle comparison.
            return JudgeConstant.IsAngleZero(dValue);
        }
    }
}
