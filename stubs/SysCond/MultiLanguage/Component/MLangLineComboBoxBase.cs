// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box of line styles drawn as lines, editing a value holder.
    /// </summary>
    public abstract partial class MLangLineComboBoxBase : MLangNormalComboBox
    {
        private Func<object> moGet;
        private Action<object> moSet;

        /// <summary>
        /// Lists the values and selects the holder's; oGet reads and oSet writes the holder.
        /// </summary>
        protected void Bind(IEnumerable<object> oValues, Func<object> oGet, Action<object> oSet)
        {
            this.moSet = null;
            this.Refill(oValues);
            this.SelectedItem = oGet();
            this.moGet = oGet;
            this.moSet = oSet;
        }

        /// <summary>
        /// The pen that draws a value.
        /// </summary>
        protected abstract Pen MakePen(object oValue, Color oColor);

        /// <summary>
        /// Hands the chosen value to the holder; selects the holder's value again when it refuses it.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.moSet != null && this.SelectedItem != null)
            {
                try
                {
                    this.moSet(this.SelectedItem);
                }
                catch (Exception)
                {
                    this.SelectedItem = this.moGet();
                    return;
                }
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                using (Pen loPen = this.MakePen(this.Items[e.Index], e.ForeColor))
                {
                    int lnY = e.Bounds.Top + e.Bounds.Height / 2;
                    e.Graphics.DrawLine(loPen, e.Bounds.Left + 2, lnY, e.Bounds.Right - 2, lnY);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
