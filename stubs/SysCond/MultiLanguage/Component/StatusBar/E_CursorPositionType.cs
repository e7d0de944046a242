// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// How the cursor position is shown in the status bar. The rectangular view's four modes go by three names:
    /// the click-position names, the manual-input names and the data-overview names (each switch of src uses one set).
    /// </summary>
    public enum E_CursorPositionType
    {
        PositionByLeftClick,
        PositionByRightClick,
        DeltaToLeftClick,
        DeltaToRightClick,
        Absolute = PositionByLeftClick,
        Reverse = PositionByRightClick,
        Delta = DeltaToRightClick,
        ReverseDelta = DeltaToLeftClick,
        XZ = PositionByLeftClick,
        AR = PositionByRightClick,
        DeltaXZ = DeltaToRightClick,
        DeltaAR = DeltaToLeftClick,
        None,
        X_Z,
        R_F,
        Xi_Eta,
        Xm_Ym,
        Data_mm,
        Data_deg,
        Relative_mm,
        Relative_deg,
        DegU,
        SecB,
        Length
    }
}
