// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    public enum VisualStyle
    {
        Custom,
        Office2003,
        Office2003Silver,
        Office2007Blue,
        Office2010Black,
        Office2010Blue,
        Office2010Silver,
        Office2013White,
        Office2016Colorful,
        OfficeXP,
        Windows7
    }
}
