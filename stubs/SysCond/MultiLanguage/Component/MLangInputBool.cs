// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A check box editing a bool value holder; its text is the text of its resource key.
    /// </summary>
    public partial class MLangInputBool : MLangCheckBox
    {
        private CheckBool moData;

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(CheckBool oData)
        {
            this.moData = oData;
            this.Checked = oData.Data;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (this.moData != null)
            {
                this.moData.Data = this.Checked;
            }
            base.OnCheckedChanged(e);
        }
    }
}
