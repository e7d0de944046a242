// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Measuring conditions of an optical measurement
    /// </summary>
    public interface IMeasCondOptscope
    {
        /// <summary>Machine name</summary>
        string MachineName { get; }
        /// <summary>Measuring date</summary>
        DateTime MeasDate { get; }
        /// <summary>Detector index</summary>
        int MeasDetectorIndex { get; }
        /// <summary>Lens magnification</summary>
        double LensMagnification { get; }
        /// <summary>Exposure time</summary>
        double ExposureTime { get; }
        /// <summary>Lens registration name</summary>
        string LensRegistrationName { get; }
        /// <summary>Lens serial number</summary>
        string LensSerialNumber { get; }
        /// <summary>Filter removing abnormal points</summary>
        string AbnormalPointsRemovalFilterName { get; }
        /// <summary>Method removing abnormal points</summary>
        string AbnormalPointsRemovalMethod { get; }
        /// <summary>Measurement mode</summary>
        E_MeasurementModeOptscape MeasurementMode { get; }
        /// <summary>Largest valid value</summary>
        double MaxValidData { get; }
        /// <summary>Least valid value</summary>
        double MinValidData { get; }
        /// <summary>Z axis origin</summary>
        E_ZAxisOriginPositionOptscape ZAxisOriginPosition { get; }
        /// <summary>Whether the phase is corrected</summary>
        bool IsPhaseCorrection { get; }
        /// <summary>Copies other conditions</summary>
        void Copy(IMeasCondOptscope oSource);
    }
}
