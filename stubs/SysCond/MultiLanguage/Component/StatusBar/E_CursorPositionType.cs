// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// How the cursor position is shown in the status bar.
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
        XZ,
        X_Z,
        DeltaXZ,
        AR,
        DeltaAR,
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
