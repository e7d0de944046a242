namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 許容誤差・形状誤差目盛線表示間隔
    /// </summary>
    public enum E_CollationDrawLinePitch
    {
        /// <summary>1000μm</summary>
        [CollationDrawLinePitch(1000)]
        Pitch1000,
        /// <summary>100μm</summary>
        [CollationDrawLinePitch(100)]
        Pitch100,
        /// <summary>10μm</summary>
        [CollationDrawLinePitch(10)]
        Pitch10
    }
}
