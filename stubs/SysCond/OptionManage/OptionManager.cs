// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.OptionManage
{
    /// <summary>
    /// The licence/option check. The stand-in holds no licence: every option is refused.
    /// </summary>
    public static class OptionManager
    {
        /// <summary>Whether the basic option eOption is licensed: never in the stand-in.</summary>
        public static bool IsBasic(E_Option_Basic eOption)
        {
            return false;
        }

        /// <summary>Whether the common option eOption is licensed: never in the stand-in.</summary>
        public static bool IsCommon(E_Option_Common eOption)
        {
            return false;
        }

        /// <summary>Whether the contour option eOption is licensed: never in the stand-in.</summary>
        public static bool IsContour(E_Option_ContAna eOption)
        {
            return false;
        }

        /// <summary>Whether the logical option eOption is licensed: never in the stand-in.</summary>
        public static bool IsLogical(E_Option_Logical eOption)
        {
            return false;
        }

        /// <summary>Whether the measuring option eOption is licensed: never in the stand-in.</summary>
        public static bool IsMeasure(E_Option_Measure eOption)
        {
            return false;
        }
    }
}
