// Stand-in for the host program's Connection library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect;

namespace Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal
{
    /// <summary>Double click action of the contour analysis after a layout reflection</summary>
    public delegate void ContAnaDoubleClickMode(RefrectTarget oRefrectTarget, bool tDualType);
}
