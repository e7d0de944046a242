// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.PFEval.Eval
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class EvalErrorCode_DesignedDataComparison : CalcErrorCode
    {
        private EvalErrorCode_DesignedDataComparison() { }

        /// <summary>DesignDataOverFlow.</summary>
        public static readonly EvalErrorCode_DesignedDataComparison DesignDataOverFlow = new EvalErrorCode_DesignedDataComparison();
        /// <summary>DesignDataUnderFlow.</summary>
        public static readonly EvalErrorCode_DesignedDataComparison DesignDataUnderFlow = new EvalErrorCode_DesignedDataComparison();
        /// <summary>MeasureDataOverFlow.</summary>
        public static readonly EvalErrorCode_DesignedDataComparison MeasureDataOverFlow = new EvalErrorCode_DesignedDataComparison();
        /// <summary>MeasureDataUnderFlow.</summary>
        public static readonly EvalErrorCode_DesignedDataComparison MeasureDataUnderFlow = new EvalErrorCode_DesignedDataComparison();
        /// <summary>UserStop.</summary>
        public static readonly EvalErrorCode_DesignedDataComparison UserStop = new EvalErrorCode_DesignedDataComparison();
    }
}
