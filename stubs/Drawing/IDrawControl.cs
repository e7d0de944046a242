// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Drawing.Drawing2D;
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

        /// <summary>The corners (view pixels) a text drawn by DrawText would cover.</summary>
        TextBounds MeasureString(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont);

        /// <summary>Pixel size of a text.</summary>
        Rectangle GetTextSize(string sText, Font oFont);

        /// <summary>A ring segment around a data point between pixel radii, from a start angle over a sweep (degrees).</summary>
        void DrawArcProfile(PointD oPoint, int iInnerRadius, int iOuterRadius, int iStartAngle, int iSweepAngle, Color oColor, float fWidth, DashStyle eDashStyle, int iThickness);
    }
}
