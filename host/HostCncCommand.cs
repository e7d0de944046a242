// Stand-in for the instrument's measuring command (a device, not in this tree): a plain condition dialog and no instrument to measure with.
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Command;

namespace ContAnaHost
{
    /// <summary>
    /// Measuring command that the host hands in with measured data: its condition (the measuring speed) is edited in a
    /// dialog; a re-measurement reports that no instrument is connected.
    /// </summary>
    internal class HostCncCommand : ICncCommand
    {
        #region ----- Property -----
        /// <summary>Measuring speed (mm/s)</summary>
        public decimal Speed { get; private set; } = 1m;
        #endregion

        #region ----- Method -----
        /// <summary>Copy of the command</summary>
        public ICncCommand Clone()
        {
            return new HostCncCommand { Speed = Speed };
        }

        /// <summary>Takes over the condition of another command</summary>
        public void Copy(ICncCommand oSource)
        {
            Speed = ((HostCncCommand)oSource).Speed;
        }

        /// <summary>Shows the condition dialog; true when confirmed with OK</summary>
        public bool CncShowDialog()
        {
            using (Form loForm = new Form { Text = "Measuring conditions", Width = 300, Height = 130 })
            {
                NumericUpDown loSpeed = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 2, Minimum = 0.01m, Maximum = 100m, Value = Speed };
                FlowLayoutPanel loButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                loButtons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
                loButtons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
                loForm.Controls.AddRange(new Control[] { loSpeed, new Label { Text = "Measuring speed (mm/s)", Dock = DockStyle.Top }, loButtons });
                if (loForm.ShowDialog() != DialogResult.OK) return false;
                Speed = loSpeed.Value;
                return true;
            }
        }

        /// <summary>Measures again: there is no instrument, which is reported</summary>
        public void ExecuteRemeasure()
        {
            MessageBox.Show("No instrument is connected: the data cannot be measured again.", "Re-measure");
        }
        #endregion
    }
}
