// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A button showing a colour value holder's colour; a click picks another colour.
    /// </summary>
    public partial class MLangInputColor : Button
    {
        private CheckColor moData;

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(CheckColor oData)
        {
            this.moData = oData;
            this.BackColor = oData.Color;
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.moData != null)
            {
                using (ColorDialog loDialog = new ColorDialog { Color = this.moData.Color })
                {
                    if (loDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.moData.Color = loDialog.Color;
                        this.BackColor = loDialog.Color;
                    }
                }
            }
            base.OnClick(e);
        }
    }
}
