// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar
{
    /// <summary>
    /// A toolbar button showing a colour under its face; a click picks another colour.
    /// </summary>
    public partial class ToolBarColor : Button
    {
        private Color moColor = Color.Black;

        /// <summary>The colour was changed.</summary>
        public event EventHandler<EventArgs> ChangeColorEvent;

        /// <summary>The colour.</summary>
        public Color Color { get { return this.moColor; } set { this.moColor = value; this.Invalidate(); } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog loDialog = new ColorDialog { Color = this.moColor })
            {
                if (loDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.Color = loDialog.Color;
                    this.ChangeColorEvent?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush loBrush = new SolidBrush(this.moColor))
            {
                e.Graphics.FillRectangle(loBrush, 3, this.Height - 7, this.Width - 6, 4);
            }
        }
    }
}
