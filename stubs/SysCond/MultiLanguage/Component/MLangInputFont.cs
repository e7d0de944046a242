// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A button showing font settings (name and size); a click picks another font.
    /// </summary>
    public partial class MLangInputFont : Button
    {
        private FontSettings moData;

        /// <summary>
        /// Binds the font settings and shows them.
        /// </summary>
        public void InitData(FontSettings oData)
        {
            this.moData = oData;
            this.DisplayValue();
        }

        /// <summary>
        /// Shows the font's name and size.
        /// </summary>
        private void DisplayValue()
        {
            this.Text = this.moData.ConvertFont.Name + " " + this.moData.ConvertFont.SizeInPoints;
        }

        protected override void OnClick(EventArgs e)
        {
            if (FontTool.Pick(this, this.moData))
            {
                this.DisplayValue();
            }
            base.OnClick(e);
        }
    }
}
