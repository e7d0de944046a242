namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    // Disable missing xmldoc warning
    #pragma warning disable 1591

    /// <summary>
    /// Penによる探査カウンター
    /// </summary>
    internal enum SerachCounter
    {
        /// <summary>
        /// None is the default value. Start and End mark the two stages of a pen search.
        /// </summary>
        None, Start, End
    }

    #pragma warning restore 1591
}
