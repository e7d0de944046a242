// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// How the cursor position is shown in the status bar (XZ, AR and their deltas are src's other names of the click modes).
    /// </summary>
    public enum E_CursorPositionType
    {
        None,
        Absolute,
        Delta,
        Reverse,
        ReverseDelta,
        PositionByLeftClick,
        PositionByRightClick,
        DeltaToLeftClick,
        DeltaToRightClick,
        XZ = PositionByLeftClick,
        X_Z,
        DeltaXZ = DeltaToRightClick,
        AR = PositionByRightClick,
        DeltaAR = DeltaToLeftClick,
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
