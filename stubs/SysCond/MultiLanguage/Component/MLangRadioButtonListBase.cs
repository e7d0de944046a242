// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Radio buttons, one per value of an enum (the text of its resource key), editing an enum value holder.
    /// </summary>
    public partial class MLangRadioButtonListBase : UserControl
    {
        private readonly FlowLayoutPanel moPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private ICheckEnum moData;

        /// <summary>
        /// Makes the control without buttons (SetButtons makes them).
        /// </summary>
        protected MLangRadioButtonListBase()
        {
            this.ButtonParent.Controls.Add(this.moPanel);
        }

        /// <summary>
        /// Makes one button per value of the enum.
        /// </summary>
        protected MLangRadioButtonListBase(Type oEnumType) : this()
        {
            this.SetButtons(oEnumType);
        }

        /// <summary>The control that holds the buttons' panel.</summary>
        protected virtual Control ButtonParent { get { return this; } }

        /// <summary>The selection changed.</summary>
        public event EventHandler SelectedChanged;

        /// <summary>True: buttons in one column; false: in a row, wrapped onto more rows.</summary>
        public bool VerticalEnabled
        {
            get { return this.moPanel.FlowDirection == FlowDirection.TopDown; }
            set
            {
                this.moPanel.FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                this.moPanel.WrapContents = !value;
            }
        }

        /// <summary>The value of the checked button (null when none is checked).</summary>
        public object SelectedValueBase
        {
            get
            {
                foreach (RadioButton loButton in this.moPanel.Controls)
                {
                    if (loButton.Checked)
                    {
                        return loButton.Tag;
                    }
                }
                return null;
            }
            set
            {
                foreach (RadioButton loButton in this.moPanel.Controls)
                {
                    loButton.Checked = Equals(loButton.Tag, value);
                }
            }
        }

        /// <summary>
        /// Makes the buttons afresh, one per value of the enum.
        /// </summary>
        protected void SetButtons(Type oEnumType)
        {
            this.moPanel.Controls.Clear();
            foreach (IListControlItem loItem in EnumListTool.Items(oEnumType))
            {
                RadioButton loButton = new RadioButton { Text = loItem.DisplayWord, Tag = loItem.Value, AutoSize = true };
                loButton.CheckedChanged += this.OnButtonCheckedChanged;
                this.moPanel.Controls.Add(loButton);
            }
        }

        /// <summary>
        /// Binds the holder and checks its value's button.
        /// </summary>
        public void InitData(ICheckEnum oData)
        {
            this.moData = null;
            this.SelectedValueBase = oData.DataObject;
            this.moData = oData;
        }

        /// <summary>
        /// Hands the checked button's value to the holder and tells of the change.
        /// </summary>
        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton loButton = (RadioButton)sender;
            if (!loButton.Checked)
            {
                return;
            }
            if (this.moData != null)
            {
                try
                {
                    this.moData.DataObject = loButton.Tag;
                }
                catch (Exception)
                {
                    this.SelectedValueBase = this.moData.DataObject;
                    return;
                }
            }
            this.SelectedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
