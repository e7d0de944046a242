// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_CrossPoint : CalcErrorCode
    {
        private CalcPointErrorCode_CrossPoint() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcPointErrorCode_CrossPoint DataOverFlow = new CalcPointErrorCode_CrossPoint();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcPointErrorCode_CrossPoint DataUnderFlow = new CalcPointErrorCode_CrossPoint();
        /// <summary>NoCrossPoint.</summary>
        public static readonly CalcPointErrorCode_CrossPoint NoCrossPoint = new CalcPointErrorCode_CrossPoint();
        /// <summary>ParallelLine.</summary>
        public static readonly CalcPointErrorCode_CrossPoint ParallelLine = new CalcPointErrorCode_CrossPoint();
        /// <summary>ParameterError.</summary>
        public static readonly CalcPointErrorCode_CrossPoint ParameterError = new CalcPointErrorCode_CrossPoint();
        /// <summary>SameCenterPoint.</summary>
        public static readonly CalcPointErrorCode_CrossPoint SameCenterPoint = new CalcPointErrorCode_CrossPoint();
    }
}
