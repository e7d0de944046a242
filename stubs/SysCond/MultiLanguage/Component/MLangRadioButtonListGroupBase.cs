// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Radio buttons of an enum's values in a group box titled with the text of a resource key.
    /// </summary>
    public partial class MLangRadioButtonListGroupBase : MLangRadioButtonListBase
    {
        private MLangGroupBox moGroup;

        /// <summary>
        /// Makes the group without buttons (SetControl makes them).
        /// </summary>
        protected MLangRadioButtonListGroupBase()
        {
        }

        /// <summary>
        /// Makes the group titled with the key's text and one button per value of the enum.
        /// </summary>
        protected MLangRadioButtonListGroupBase(string sTitle, string sResKey, Type oEnumType)
        {
            this.Group.Text = sTitle;
            this.SetControl(sResKey, oEnumType);
        }

        /// <summary>The group box around the buttons.</summary>
        private MLangGroupBox Group
        {
            get
            {
                if (this.moGroup == null)
                {
                    this.moGroup = new MLangGroupBox { Dock = DockStyle.Fill };
                    this.Controls.Add(this.moGroup);
                }
                return this.moGroup;
            }
        }

        protected override Control ButtonParent { get { return this.Group; } }

        /// <summary>
        /// Titles the group with the key's text and makes one button per value of the enum.
        /// </summary>
        public void SetControl(string sResKey, Type oEnumType)
        {
            this.Group.ResKey = sResKey;
            this.SetButtons(oEnumType);
        }
    }
}
