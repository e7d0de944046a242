// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Control.FrameSelection
{
    public enum E_HitPointType
    {
        Bottom,
        FigureBottom,
        FigureLeft,
        FigureRight,
        FigureUpper,
        Left,
        LeftBottom,
        LeftTop,
        None,
        PointBottomLeft,
        PointBottomRight,
        PointUpperLeft,
        PointUpperRight,
        Right,
        RightBottom,
        RightTop,
        Top
    }
}
