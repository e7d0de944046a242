/*
 * Dialog form that hosts one docked CtlAddRemoveContAnaFormData and hands both setup and apply to
 * it, so all the editing logic lives in that child control.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove{
public partial class FrmAddRemoveContAnaFromData : ContAnaFormCondSetButtonBase {

  public FrmAddRemoveContAnaFromData() {
    InitializeComponent();
  }

  public void Init(FrameContAna oFrameContAna) {
    ctlAddRemoveContAnaFormData1.Init(oFrameContAna);
  }

  /// <summary>
  /// The apply result is exactly what the child control returns.
  /// </summary>
  protected override bool ApplyData() {
    return ctlAddRemoveContAnaFormData1.ApplyData();
  }
}
}
