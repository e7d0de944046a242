// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition
{
    public enum MeasurementType
    {
        Appearance,
        ContAna,
        ContactOptical,
        DIMENSIONS,
        Feature,
        Geometric,
        LocalDimensionValue,
        Position,
        Measurement_Refiral
    }
}
