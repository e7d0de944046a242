// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Settings of one axis of a view: data unit, range, direction, zero offset and origin.
    /// </summary>
    public partial class AxisSettings
    {
        #region Constructors

        /// <summary>
        /// Metric axis, not inverted, no zero offset, origin 0.
        /// </summary>
        public AxisSettings()
            : this(E_DataUnit.Metric, new Range(), false, E_AxisZeroOffsetType.None)
        {
        }

        /// <summary>
        /// Axis with offset and origin 0.
        /// </summary>
        public AxisSettings(E_DataUnit eDataUnit, Range oRange, bool tIsIverted, E_AxisZeroOffsetType eZeroOffsetType)
            : this(eDataUnit, oRange, tIsIverted, eZeroOffsetType, 0f, 0f)
        {
        }

        /// <summary>
        /// Axis with every setting given.
        /// </summary>
        public AxisSettings(E_DataUnit eDataUnit, Range oRange, bool tIsIverted, E_AxisZeroOffsetType eZeroOffsetType, float fOffset, float fOriginValue)
        {
            this.DataUnit = eDataUnit;
            this.Range = oRange;
            this.IsIverted = tIsIverted;
            this.ZeroOffsetType = eZeroOffsetType;
            this.Offset = fOffset;
            this.OriginValue = fOriginValue;
        }

        #endregion

        #region Properties

        /// <summary>Unit of the data on this axis.</summary>
        public E_DataUnit DataUnit { get; set; }

        /// <summary>Data range of the axis.</summary>
        public Range Range { get; set; }

        /// <summary>
        /// False: values grow rightward (X) or downward (Y) as pixels do; true: the opposite direction.
        /// </summary>
        public bool IsIverted { get; set; }

        /// <summary>How the zero of the axis is offset.</summary>
        public E_AxisZeroOffsetType ZeroOffsetType { get; set; }

        /// <summary>Zero offset amount.</summary>
        public float Offset { get; set; }

        /// <summary>Data value at the axis origin.</summary>
        public float OriginValue { get; set; }

        #endregion
    }
}
