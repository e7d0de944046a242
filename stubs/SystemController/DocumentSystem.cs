// Stand-in for the host program's SystemController (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SystemController
{
    /// <summary>
    /// Data shared by the analysis systems
    /// </summary>
    public static class DocumentSystem
    {
        /// <summary>Option conditions of the contour analysis</summary>
        public static object ContAnaOptionCond { get; set; }
    }
}
