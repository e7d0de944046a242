// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Line end shape of a drawn line; several names the callers use stand for the same shape.
    /// </summary>
    public enum ArrowCup
    {
        /// <summary>Plain line end.</summary>
        None,
        /// <summary>Plain line end.</summary>
        NONE = None,
        /// <summary>Plain line end.</summary>
        Null = None,
        /// <summary>Plain line end.</summary>
        NonArrow = None,
        /// <summary>Plain line end.</summary>
        ArrowCup_None = None,
        /// <summary>Plain line end.</summary>
        Normal = None,
        /// <summary>Filled arrow head at the end point.</summary>
        Arrow,
        /// <summary>Filled arrow head at the end point.</summary>
        ARROW = Arrow,
        /// <summary>Filled arrow head at the end point.</summary>
        ToShape = Arrow,
        /// <summary>Open arrow head at the end point.</summary>
        OPEN,
        /// <summary>Open arrow head at the end point.</summary>
        Angle = OPEN,
        /// <summary>Barbed arrow heads at both ends.</summary>
        THORN_BACK,
        /// <summary>Filled arrow heads at both ends.</summary>
        Double,
        /// <summary>Filled arrow heads at both ends.</summary>
        BOTH = Double,
        /// <summary>Flat cut end.</summary>
        Flat,
        /// <summary>Rounded line ends.</summary>
        ROUNDED_LINE
    }
}
