// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    public static partial class CustomCursors
    {
        /// <summary>
        /// Cursor shapes a view can show.
        /// </summary>
        public enum E_CursorType
        {
            AcrossArr,
            AngleSelect,
            Arrow,
            Calculator,
            CollationFormPointSelect,
            CollationSubstancePointHorizontal,
            CollationSubstancePointVertical,
            CrossHairCursor,
            Cursor,
            CursorFormPointSet,
            CursorHLIM,
            CursorHSS,
            CursorHorizontal,
            CursorLIMNORMAL,
            CursorTypeNone,
            CursorVLIM,
            CursorVSS,
            DEFAULT,
            DefaultCursor,
            DownArr,
            DownArrow,
            FormPointCircle,
            FormPointCircleSmall,
            FormationMove,
            GRIP,
            HAND,
            HOREXT,
            HORIZONTAL,
            Horizontal,
            HorizontalIBeam,
            HorizontalRepeat,
            InputArbitraryPointCursorType,
            InputArc,
            InputArc_TopLeft,
            InputElementRecallCursorType,
            InputRError,
            InputRError_TopLeft,
            LEFTBOTTOM,
            LimitlessHorizontal,
            LimitlessVertical,
            MagnifyingGlassMinus,
            MagnifyingGlassPlus,
            Normal,
            RIGHTBOTTOM,
            SelectHorizontal,
            SelectVertical,
            SideUpDownRight,
            VEREXT,
            VERTICAL,
            Vertical,
            VerticalIBeam,
            VerticalRepeat,
            ZoomIn,
            ZoomOut
        }
    }
}
