using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length.Deviation
{
    /// <summary>
    /// LengthDeviation(ユーザー入力するズレ量)のチェッククラス
    /// </summary>
    public class CheckDoubleDeviation : CheckDoubleContAna
    {
        /// <param name="dData">値</param>
        /// <param name="dMin">下限値</param>
        /// <param name="dMax">上限値</param>
        /// <param name="iDigit">小数点桁数</param>
        public CheckDoubleDeviation(double dData,
                                    double dMin,
                                    double dMax,
                                    int iDigit)
            : base(dData,
                    dMin,
                    dMax,
                    iDigit,
                    UnitManager.E_ValueType.Deviation)
        { }
    }
}
