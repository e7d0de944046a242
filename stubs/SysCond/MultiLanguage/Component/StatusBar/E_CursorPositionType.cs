// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// How the cursor position is shown in the status bar. The four readouts go by several names: the click-position
    /// names, the manual-input names, the data-overview names and the polar and collation controllers' names (each
    /// switch of src uses one set).
    /// </summary>
    public enum E_CursorPositionType
    {
        PositionByLeftClick,
        PositionByRightClick,
        DeltaToLeftClick,
        DeltaToRightClick,
        None,
        X_Z,
        Xi_Eta,
        Xm_Ym,
        Data_deg,
        Relative_mm,
        Relative_deg,
        Length,
        Absolute = PositionByLeftClick,
        Reverse = PositionByRightClick,
        Delta = DeltaToRightClick,
        ReverseDelta = DeltaToLeftClick,
        XZ = PositionByLeftClick,
        AR = PositionByRightClick,
        DeltaXZ = DeltaToRightClick,
        DeltaAR = DeltaToLeftClick,
        R_F = PositionByRightClick,
        Data_mm = PositionByLeftClick,
        SecB = PositionByLeftClick,
        DegU = PositionByRightClick
    }
}
