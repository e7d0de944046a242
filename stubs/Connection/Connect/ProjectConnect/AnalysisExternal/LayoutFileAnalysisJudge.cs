// Stand-in for the host program's Connection library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal
{
    /// <summary>Analysis data a layout file names by its type, null when not of the system</summary>
    public delegate LayoutAnalysisDataProperty LayoutFileAnalysisJudge(string sType);
}
