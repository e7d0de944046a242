// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Anchor of a text or of a view's data origin in a box; several names the callers use stand for the same place.
    /// </summary>
    public enum E_BasePointLocation
    {
        BaseLeftCenter,
        BaseRightCenter,
        Bottom,
        BottomCenter,
        BottomLeft,
        Bottom_Center,
        CC,
        CONST_POINT_LEFT_UP,
        Center,
        CenterBottom,
        CenterCenter,
        Left,
        LeftBottom,
        LeftTop,
        MidLeft,
        MiddleLeft,
        MiddleRight,
        Right,
        RightBottom,
        RightTop,
        Top,
        TopCenter,
        TopLeft,
        TopRight,
        UpperLeft
    }
}
