// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData.QDasOutputSetting
{
    /// <summary>
    /// Dialog around an output-item settings panel, with OK and Cancel.
    /// </summary>
    public partial class FrmQDasOutputSetting : Form
    {
        /// <summary>
        /// Puts the panel into the dialog above the OK and Cancel buttons.
        /// </summary>
        public void InitData(Control oPanel)
        {
            FlowLayoutPanel loButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button loCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button loOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            loButtons.Controls.Add(loCancel);
            loButtons.Controls.Add(loOk);
            this.ClientSize = new System.Drawing.Size(oPanel.Width, oPanel.Height + loOk.Height + 12);
            oPanel.Dock = DockStyle.Fill;
            this.Controls.Add(oPanel);
            this.Controls.Add(loButtons);
            this.AcceptButton = loOk;
            this.CancelButton = loCancel;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
