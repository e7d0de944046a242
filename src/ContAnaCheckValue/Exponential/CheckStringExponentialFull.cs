using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential
{
    /// <summary>
    /// -double.MaxValue～double.MaxValueの数値
    /// </summary>
    public class CheckStringExponentialFull : CheckStringExponential
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckStringExponentialFull(string sData, int iMinLength, int iMaxLength)
            : base(sData, iMinLength, iMaxLength, double.MinValue, double.MaxValue)
        {
        }
    }
}
