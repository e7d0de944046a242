// Stand-in for the host program's Connection library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal
{
    /// <summary>
    /// Judges of the analysis data named in layout files
    /// </summary>
    public static class LayoutFileAnalysisJudgeManager
    {
        /// <summary>Judge of the contour analysis</summary>
        public static LayoutFileAnalysisJudge ContourAnalysisJudge { get; set; }

        /// <summary>Analysis data of a type, null when no judge knows it</summary>
        public static LayoutAnalysisDataProperty Judge(string sType)
        {
            return ContourAnalysisJudge?.Invoke(sType);
        }
    }
}
