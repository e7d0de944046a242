// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData.QDasOutputSetting
{
    public partial class FrmQDasOutputSetting
    {
    }
}
