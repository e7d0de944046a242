// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// One drawing layer of a view: a bitmap the size of the view's layer area, drawn in data coordinates.
    /// </summary>
    public partial interface IDrawControl
    {
        /// <summary>The data area the layer shows.</summary>
        RectangleD Bounds { get; }

        /// <summary>Horizontal zoom (pixels per data unit).</summary>
        double HZoom { get; }

        /// <summary>Vertical zoom (pixels per data unit).</summary>
        double VZoom { get; }

        /// <summary>The layer's bitmap.</summary>
        Image Image { get; }

        /// <summary>Pixel size of the layer's bitmap.</summary>
        Size PhisicalSize { get; }

        /// <summary>Fills the layer with the view's back colour.</summary>
        void Clear();

        /// <summary>Fills the layer with a brush.</summary>
        void Clear(Brush oBrush);

        /// <summary>Draws anti-aliased from now on.</summary>
        void SetHightQuality();

        /// <summary>Draws without anti-aliasing from now on.</summary>
        void SetLowQuality();

        /// <summary>Limits drawing to a rectangle in view pixels.</summary>
        void SetAlternativeClip(Rectangle oClip);

        /// <summary>Removes the limit set by SetAlternativeClip.</summary>
        void ResetAlternativeClip();

        /// <summary>Vertical grid lines at dStart + n * dPitch across the visible area.</summary>
        void DrawGridVertical(double dStart, double dPitch, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>Horizontal grid lines at dStart + n * dPitch across the visible area.</summary>
        void DrawGridHorizontal(double dStart, double dPitch, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A vertical line through data X across the whole layer.</summary>
        void DrawInfiliteVerticalLine(double dX, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A horizontal line through data Y across the whole layer.</summary>
        void DrawInfiniteHorizontalLine(double dY, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A line through a data point at a data angle (radians) across the whole layer.</summary>
        void DrawInfiniteLine(PointD oPoint, double dAngle, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>Where a line through a data point at a data angle leaves the visible area (data points).</summary>
        PointD[] InfiniteLineClipPoints(PointD oPoint, double dAngle);

        /// <summary>A line between two data points.</summary>
        void DrawLine(PointD oStart, PointD oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>A circle around a data point with a data radius (X scale).</summary>
        void DrawCircle(PointD oCenter, double dRadius, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>The outline of a data rectangle.</summary>
        void DrawRectangle(RectangleD oRect, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>The outline of a rectangle in view pixels.</summary>
        void DrawRectangle(Rectangle oRect, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A text anchored at a data point, turned by a data angle (radians).</summary>
        void DrawText(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont);

        /// <summary>A text anchored at a data point; tFillBack fills its box with the back colour first.</summary>
        void DrawText(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont, bool tFillBack);

        /// <summary>The corners (data points) a text drawn by DrawText would cover.</summary>
        TextBounds MeasureString(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont);

        /// <summary>Pixel size of a text.</summary>
        Rectangle GetTextSize(string sText, Font oFont);

        /// <summary>A ring segment around a data point between pixel radii, from a start angle over a sweep (degrees).</summary>
        void DrawArcProfile(PointD oPoint, int iInnerRadius, int iOuterRadius, int iStartAngle, int iSweepAngle, Color oColor, float fWidth, DashStyle eDashStyle, int iThickness);

        /// <summary>A line between two data points; gives the two points.</summary>
        IRPointArray2d DrawLine(IRPoint2d oStart, IRPoint2d oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>A broken line through three data points; gives the three points.</summary>
        IRPointArray2d DrawLine(IRPoint2d oStart, IRPoint2d oMiddle, IRPoint2d oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>A thin solid line between two data points.</summary>
        void DrawLine(IRPoint2d oStart, IRPoint2d oEnd, Color oColor);

        /// <summary>A line between two data points, each end drawn out beyond its point by a number of pixels; gives the drawn ends.</summary>
        IRPointArray2d DrawShiftedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>A dimension drawn from outside: a stroke of a number of pixels outside each point towards it, arrow heads at the points; gives the outer ends.</summary>
        IRPointArray2d DrawShiftedInvertedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>DrawShiftedInvertedLine along a given data direction (for coinciding points).</summary>
        IRPointArray2d DrawShiftedInvertedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, IRVector2d oDirection, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>A curve through data points.</summary>
        void DrawCurve(IRPointArray2d oPoints, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A solid curve through data points.</summary>
        void DrawCurve(IRPointArray2d oPoints, Color oColor, float fWidth);

        /// <summary>A curve through points of the base system, drawn as seen in the coordinate system oCoord (its origin and X direction in the base system).</summary>
        void DrawCurve(IRPointArray2d oPoints, IRCoord2dInfo oCoord, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A marker at a data point.</summary>
        void DrawDot(IRPoint2d oPoint, Color oColor, E_DotType eDotType);

        /// <summary>A marker of a pixel size and line width at a data point.</summary>
        void DrawDot(IRPoint2d oPoint, Color oColor, E_DotType eDotType, int iSize, int iWidth);

        /// <summary>A filled square of a pixel size at a data point.</summary>
        void DrawPoint(IRPoint2d oPoint, Color oColor, float fSize);

        /// <summary>A circle around a data point with a data radius (X scale).</summary>
        void DrawCircle(IRPoint2d oCenter, double dRadius, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>An ellipse around a data point with data radii, its long axis at a data angle (radians).</summary>
        void DrawEllipse(IRPoint2d oCenter, double dLongRadius, double dShortRadius, double dAngle, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>A line through a data point at an angle across the whole layer.</summary>
        void DrawInfiniteLine(IRPoint2d oPoint, IRAngle2d oAngle, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>An arc round on screen about a data centre through a data point's radius, from a start to an end data angle (counter-clockwise).</summary>
        Arc DrawViewBasedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, double dEndAngle, Color oColor, float fWidth, DashStyle eDashStyle);

        /// <summary>DrawViewBasedArc with line ends.</summary>
        Arc DrawViewBasedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, double dEndAngle, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>DrawViewBasedArc drawn out beyond each end by a number of pixels.</summary>
        Arc DrawViewBaseShiftedInvertedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, int iStartShift, double dEndAngle, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup);

        /// <summary>Hatches the area enclosed by a run of points, less a circle.</summary>
        void FillArea(IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW, Color oColor, HatchStyle eHatchStyle);

        /// <summary>Hatches the area enclosed by a run of points on the base point's side of a line.</summary>
        void FillArea(IRPointArray2d oPoints, int iBaseIndex, IRLine2d oLine, Color oColor, HatchStyle eHatchStyle);

        /// <summary>The parts of a curve inside a data box, in pixels relative to a data origin's pixel.</summary>
        PointD[][] GetCurveDrawPoints(IRPointArray2d oPoints, double dMaxX, double dMinX, double dMaxZ, double dMinZ, IRPoint2d oOrigin);

        /// <summary>A text anchored at a data point, turned by a data angle (radians).</summary>
        void DrawText(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont);

        /// <summary>A text anchored at a data point; tFillBack fills its box with the back colour first.</summary>
        void DrawText(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont, bool tFillBack);

        /// <summary>The corners (data points) a text drawn by DrawText would cover.</summary>
        TextBounds MeasureString(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont);
    }
}
