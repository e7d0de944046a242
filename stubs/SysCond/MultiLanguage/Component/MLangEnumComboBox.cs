// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box editing an enum value holder; each value is shown as the text of its resource key.
    /// </summary>
    public partial class MLangEnumComboBox : MLangComboBox
    {
        private ICheckEnum moData;

        /// <summary>
        /// Lists the values of the holder's enum and selects the holder's value.
        /// </summary>
        public void InitData(ICheckEnum oData)
        {
            this.moData = null;
            this.ResKeyList(EnumListTool.Items(oData.DataObject.GetType()));
            this.SelectedValue = oData.DataObject;
            this.moData = oData;
        }

        /// <summary>
        /// Hands the chosen value to the holder; shows the holder's value again when it refuses it.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.moData != null && this.SelectedValue != null && !this.SelectedValue.Equals(this.moData.DataObject))
            {
                try
                {
                    this.moData.DataObject = this.SelectedValue;
                }
                catch (Exception)
                {
                    this.SelectedValue = this.moData.DataObject;
                    return;
                }
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
