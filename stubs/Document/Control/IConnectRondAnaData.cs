// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Control
{
    /// <summary>
    /// Roundness measurement connected to a contour process
    /// </summary>
    public interface IConnectRondAnaData
    {
        /// <summary>Number of points</summary>
        int PointCount { get; }
        /// <summary>Radial deviations of the points</summary>
        double[] GetDRPoints();
        /// <summary>Diameter</summary>
        double Diam { get; }
        /// <summary>Angle between points</summary>
        double DataPitch { get; }
        /// <summary>Measured angle</summary>
        double MeasAngle { get; }
        /// <summary>Start angle of the measurement</summary>
        double MeasStartAngle { get; }
        /// <summary>Angle travelled before the measurement</summary>
        double BeforeTravelAngle { get; }
        /// <summary>Start position of the measurement</summary>
        double MesStartPos { get; }
        /// <summary>Measuring range</summary>
        double MeasureRange { get; }
        /// <summary>Measuring speed</summary>
        double MeasureSpeed { get; }
        /// <summary>Resource key of the machine</summary>
        string MachineResKey { get; }
    }
}
