namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    // Disable missing xmldoc warning
    #pragma warning disable 1591

    internal delegate void ButtonProcess();
    
    #pragma warning restore 1591
}
