// Stand-in for the host program's Velvovex document library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Velvovex.ContAna.ContAnaCond.CompositeItem.ParameterStyle
{
    public partial class CommandChangeParameterStyle
    {
    }
}
