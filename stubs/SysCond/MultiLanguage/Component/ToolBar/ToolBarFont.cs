// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar
{
    /// <summary>
    /// A toolbar button editing font settings; a click picks another font.
    /// </summary>
    public partial class ToolBarFont : Button
    {
        /// <summary>The font was changed.</summary>
        public event EventHandler<EventArgs> ChangeFontEvent;

        /// <summary>The font settings edited.</summary>
        public FontSettings FontData { get; private set; }

        /// <summary>
        /// Binds the font settings.
        /// </summary>
        public void InitData(FontSettings oFontSettings)
        {
            this.FontData = oFontSettings;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (FontTool.Pick(this, this.FontData))
            {
                this.ChangeFontEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
