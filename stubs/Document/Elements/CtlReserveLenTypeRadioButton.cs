// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Radio buttons choosing the reserve length type of a setting (one button per value of its enum)
    /// </summary>
    public class CtlReserveLenTypeRadioButton : UserControl
    {
        /// <summary>Setting edited</summary>
        private ICheckEnum moCheck;
        /// <summary>Panel of the buttons</summary>
        private readonly FlowLayoutPanel moPanel = new FlowLayoutPanel { Dock = DockStyle.Fill };

        /// <summary>Raised when the choice changes</summary>
        public event EventHandler SelectedChanged;

        /// <summary>Constructor</summary>
        public CtlReserveLenTypeRadioButton()
        {
            Controls.Add(moPanel);
        }

        /// <summary>Whether the buttons are placed one under the other</summary>
        public bool VerticalEnabled
        {
            get { return moPanel.FlowDirection == FlowDirection.TopDown; }
            set { moPanel.FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        /// <summary>Shows a button for each type and checks the setting's</summary>
        public void InitData(ICheckEnum oCheck)
        {
            moCheck = oCheck;
            moPanel.Controls.Clear();
            foreach (object eType in Enum.GetValues(oCheck.DataObject.GetType()))
            {
                RadioButton oButton = new RadioButton { Text = eType.ToString(), Tag = eType, Checked = eType.Equals(oCheck.DataObject), AutoSize = true };
                oButton.CheckedChanged += OnCheckedChanged;
                moPanel.Controls.Add(oButton);
            }
        }

        /// <summary>Writes the checked type into the setting</summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            RadioButton oButton = (RadioButton)sender;
            if (!oButton.Checked) return;
            moCheck.DataObject = oButton.Tag;
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
