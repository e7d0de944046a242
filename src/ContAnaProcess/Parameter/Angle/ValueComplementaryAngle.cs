/*
 * Complementary-angle parameter built on ParameterAngle, using an angle collation condition and
 * angle dimension drawing. Its only change is that Actual is stored signed and unnormalized.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 角度の余角
    /// </summary>
    [Serializable]
    public class ValueComplementaryAngle : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueComplementaryAngle() : base ("Res_ComplementaryAngle", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {

        }

        /// <summary>
        /// 測定値
        /// </summary>
        /// <remarks>
        /// 親クラスのパブリックプロパティをオーバーライドしているので、
        /// 親クラスで実装していたのを子クラスで変更しました。
        /// (親クラスの値は[0 - 360度]ですが、[-360 - 360]で正負をもって値を持たす必要がある為)
        /// </remarks>
        [System.Xml.Serialization.XmlElement(ElementName = "Actual")]
        public override double Actual
        {
            get
            {
                // Returns the stored signed value unchanged.
                return CheckActual.Data;
            }
            set
            {
                // Skips ParameterAngle's Normal360 step and its zero snapping, so a negative value
                // such as -0.5 keeps its sign instead of being moved into one turn.
                CheckActual.Data = value;
            }
        }

        // 余角は角度の値以外不要

    }
}
