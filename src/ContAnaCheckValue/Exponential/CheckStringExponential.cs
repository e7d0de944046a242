using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential
{
    public abstract class CheckStringExponential : CheckString
    {
        private readonly double mdMax;
        private readonly double mdMin;

        /// <summary>
        /// 上限値を取得
        /// </summary>
        public double Max { get { return mdMax; } }

        /// <summary>
        /// 下限値を取得
        /// </summary>
        public double Min { get { return mdMin; } }

        protected CheckStringExponential(string sData, int iMinLength, int iMaxLength, double dMin, double dMax)
            : base(sData, iMinLength, iMaxLength)
        {
            if (dMax <= dMin)
            {
                throw new CheckValueAbnormalException("CheckStringExponential constructor(max <= min).");
            }

            // Text that is not numeric is left for CheckDataToDouble to report.
            double dData;
            if (double.TryParse(sData, out dData) && (dData < dMin || dData > dMax))
            {
                throw new CheckValueAbnormalException("CheckStringExponential constructor(data is out of range).");
            }

            mdMax = dMax;
            mdMin = dMin;
        }

        public virtual double ToDouble { get { return double.Parse(Data); } }

        public virtual void CheckDataToDouble()
        {
            double dValue;

            try
            {
                dValue = ToDouble;
            }
            catch (SystemException)
            {
                throw new CheckValueException("CheckStringExponential CheckDataToDouble(data is not Double Value");
            }

            // The out-of-range case reuses the same message as the case where the text does not
            // parse.
            if (dValue < Min || dValue > Max)
            {
                throw new CheckValueException("CheckStringExponential CheckDataToDouble(data is not Double Value");
            }
        }
    }
}
