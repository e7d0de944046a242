/*
 * Accepts any parseable double except zero, adding a zero test after the base parse and range
 * checks.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential
{
    /// <summary>
    /// -double.MaxValue～double.MaxValue(ただし、0以外)の数値
    /// </summary>
    public class CheckStringExponentialFullZero : CheckStringExponential
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckStringExponentialFullZero(string sData, int iMinLength, int iMaxLength)
            : base(sData, iMinLength, iMaxLength, double.MinValue, double.MaxValue)
        {
        }

        public override void CheckDataToDouble()
        {
            base.CheckDataToDouble();

            // 0判定
            if (JudgeConstant.IsZero(ToDouble))
            {
                throw new CheckValueException("CheckStringExponential CheckDataToDouble(data is out of range");
            }
        }
    }
}
