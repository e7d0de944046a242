// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Marker shapes of DrawDot.
    /// </summary>
    public enum E_DotType
    {
        AppliedElement,
        AppliedElement2,
        Big,
        CenterCross,
        Circle,
        Cross,
        Defalut,
        DotParallelLine2LevelSmall,
        DotTypeSmallCross,
        DotTypeSmallTriangle,
        DotType_Dote,
        FormEndSelect,
        FormStartSelect,
        OutsideTriangle,
        Rectangle,
        SelectPoint,
        ShowCalcPoint,
        Square,
        Star,
        StraightCross,
        TenPointCross,
        Triangle,
        X
    }
}
