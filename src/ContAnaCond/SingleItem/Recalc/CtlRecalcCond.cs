/*
 * Panel of recalculation settings with two checkboxes and a multiline message box, each filled
 * from one member of a RecalcCond by InitData.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc{
public partial class CtlRecalcCond : CondPanelBase {

  public CtlRecalcCond() {
    InitializeComponent();
  }

  /// <summary>
  /// obj must not be null, since its members are read directly.
  /// </summary>
  public void InitData(RecalcCond obj) {

    chkDoReCalculation.Visible = true;
    chkDoReCalculation.InitData(obj.CheckRecalcManualFlag);
    ctlRecalcMessage.InitData(obj.CheckRecalcMessage);

    chkDoReCalcDispSetRevival.Visible = true;
    chkDoReCalcDispSetRevival.InitData(obj.CheckRecalcDispSetRevivalFlag);

  }

}
}
