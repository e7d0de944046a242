// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing.Param
{
    /// <summary>
    /// Kinds of measuring-condition detail of surface data, used as keys of the detail table.
    /// </summary>
    public enum DataDetailTypeSurf
    {
        Standard,
        MeasureType,
        NextMoveMethod,
        ReserveLen,
        LSCutoffFilter,
        LSCutoffFilterRatio,
        LSCutoffWavelength,
        CutoffLineType,
        LCCutoffWavelength,
        LFCutoffWavelength,
        WDSmUpperLimit,
        WDSmLowerLimit,
        FormErrorRemovalFilter
    }
}
