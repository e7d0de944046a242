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
            Arrow,
            Calculator,
            CollationFormPointSelect,
            CrossHairCursor,
            Cursor,
            CursorFormPointSet,
            CursorHLIM,
            CursorLIMNORMAL,
            CursorTypeNone,
            CursorVLIM,
            DEFAULT,
            DefaultCursor,
            DownArrow,
            FormPointCircle,
            FormPointCircleSmall,
            FormationMove,
            GRIP,
            HAND,
            HORIZONTAL,
            HorizontalIBeam,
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
            VERTICAL,
            VerticalIBeam,
            ZoomIn,
            ZoomOut,
            // The input cursors of one kind are several names of one cursor: the vertical (standard) ones,
            // the horizontal ones and the arc/angle ones.
            CursorVSS = InputRError,
            DownArr = InputRError,
            SelectVertical = InputRError,
            VEREXT = InputRError,
            VerticalRepeat = InputRError,
            Vertical = InputRError,
            CollationSubstancePointHorizontal = InputRError,
            CursorHSS = InputRError_TopLeft,
            AcrossArr = InputRError_TopLeft,
            SelectHorizontal = InputRError_TopLeft,
            HOREXT = InputRError_TopLeft,
            HorizontalRepeat = InputRError_TopLeft,
            CursorHorizontal = InputRError_TopLeft,
            Horizontal = InputRError_TopLeft,
            CollationSubstancePointVertical = InputRError_TopLeft,
            AngleSelect = InputArc,
            SideUpDownRight = InputArc
        }
    }
}
