/*
 * Base class for develop-angle parameters. It parallels ParameterAngle but uses the DevelopAngle
 * unit type and a CheckDoubleDevelopAngleFull checker. Actual is stored exactly as assigned, with
 * no normalization into one turn. SetCollationInfo writes Actual into the condition's nominal,
 * rounded when an angle place count is configured. InitCollationInfo then initializes the limits
 * without a tolerance grade, while UpdateCollationInfo initializes them from the grade it is
 * given.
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
    /// 展開角度関連パラメータ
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
    public abstract class ParameterDevelopAngle : ParameterValue
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線情報</param>
        /// <param name="oCalcCollationCond">照合情報</param>
        /// <param name="oDimensionLineDraw">寸法線クラス</param>
        protected ParameterDevelopAngle(string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCond, DimensionLineDraw oDimensionLineDraw)
            : base(new CheckDoubleDevelopAngleFull(0), reskey, oDimensionLineCond, oCalcCollationCond, oDimensionLineDraw)
        {
        }

        /// <summary>
        /// 照合情報の初期化
        /// </summary>
        public override void InitCollationInfo()
        {
            // 照合条件に値を設定する
            SetCollationInfo();

            // 上下限値を初期化
            InitUpperLowerLimit();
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
            // Rounding is decided by the same angle place-count setting that ParameterAngle reads;
            // 0 leaves the nominal unrounded.
            int iGetValue = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueAngle;

            //丸め桁数が設定されていない場合
            if (iGetValue == 0)
            {
                // The nominal takes Actual as stored, which for this class is the raw assigned
                // value.
                CalcCollationCond.Nominal = Actual;
            }
            else
            {
                //丸め桁数が設定されている場合
                double dValue;
                double dAngle;

                // Conversion uses the DevelopAngle unit type in both directions, so rounding
                // happens in system develop-angle units.
                dValue = UnitManager.UnitChange(UnitManager.E_ValueType.DevelopAngle).ToSystem(Actual, 8);
                // One less than the setting is passed, so a setting of 2 becomes 1.
                dAngle = UnitChangeFunction.ToRound(dValue, iGetValue - 1);
                CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.DevelopAngle).FromSystem(dAngle, 8);
            }
        }

        /// <summary>
        /// <see cref="ParameterDimensionLine.ToleranceLengthType"/>
        /// </summary>
		public override E_ToleranceLengthType ToleranceLengthType
        {
            // Shares the Angle tolerance type with ordinary angle parameters.
            get { return E_ToleranceLengthType.Angle; }
        }

        /// <summary>
        /// 公差計算用データ取得
        /// </summary>
        public override double OperationData
        {
            get
            {
                // Tolerance calculation uses the unrounded Actual in system develop-angle units.
                return UnitManager.UnitChange(UnitManager.E_ValueType.DevelopAngle).ToSystem(Actual);
            }
        }

        /// <summary>
        /// 測定値
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Actual")]
        public override double Actual
        {
            get { return CheckActual.Data; }
            set
            {
                // Stored without Normal360 or zero snapping, so negative values and values beyond
                // one turn are kept as given, subject only to CheckDoubleDevelopAngleFull.
                CheckActual.Data = value;
            }
        }

        /// <summary>
        /// 値がZeroかどうかを判別します
        /// </summary>
        /// <param name="dValue">判定する値</param>
        /// <returns>true:dValueはZero</returns>
        protected override bool IsZero(double dValue)
        {
            // Zero is judged with the angle comparison, as in ParameterAngle.
            return JudgeConstant.IsAngleZero(dValue);
        }
    }
}
