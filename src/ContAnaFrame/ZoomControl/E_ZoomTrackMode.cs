/*
 * Serializable zoom tracking status: none, zoom in or zoom out; None is the zero default.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    /// <summary>
    /// ZoomTrackステートのステータス
    /// </summary>
    [Serializable]
    public enum E_ZoomTrackMode
    {
        None,
        ZoomIn,
        ZoomOut
    }
}
