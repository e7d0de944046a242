// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Unit of the data on an axis.
    /// </summary>
    public enum E_DataUnit
    {
        Angle,
        Default,
        Degree,
        Metric,
        MicroRadian,
        Micron,
        Milli,
        MilliMeter,
        Millimeter,
        Millimetre,
        Minute,
        None,
        Pixel,
        Pulse,
        Radian,
        Umit
    }
}
