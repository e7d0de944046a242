/*
 * Provides a drop-down list of every HatchStyle value, drawn as hatched preview boxes. InitData
 * fills the list and selects the value held by a CheckEnum. After that, each selection change
 * writes the chosen item back into that CheckEnum. A flag turns off the write-back and the base
 * change events while the list is being filled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Resources = Brasanor.Selrazo.Tims.Resource.Resources;

namespace Brasanor.Selrazo.Tims.ContAna.DrawItem
{
    public class CtlHatchStyleComboBox : ComboBox
    {
        private CheckEnum<HatchStyle> moCheckEnum;

        private bool mtEventStop;

        public CtlHatchStyleComboBox()
        {
            // Variable owner drawing sends every item through OnDrawItem, and DropDownList stops
            // the user from typing values that are not in the enum.
            DrawMode = DrawMode.OwnerDrawVariable;
            SetStyle(ControlStyles.DoubleBuffer, true);
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        [Browsable(false)]
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            set { base.DropDownStyle = value; }
        }

        [Browsable(false)]
        public new DrawMode DrawMode
        {
            get { return base.DrawMode; }
            set { base.DrawMode = value; }
        }

        public void InitData(CheckEnum<HatchStyle> oCheckEnum)
        {
            // The target is cleared first, so clearing and filling the list cannot write a stale
            // selection into the previous CheckEnum.
            moCheckEnum = null;
            Items.Clear();

            mtEventStop = true;
            // While the flag is set, selection-change events neither apply data nor reach the base
            // handlers.
            foreach (HatchStyle HatchData in Enum.GetValues(typeof (HatchStyle))) Items.Add(HatchData);

            mtEventStop = false;

            // The selection is set while moCheckEnum is still null. The change events then reach
            // the base handlers, but ApplyData writes nothing back.
            SelectedItem = oCheckEnum.DataObject;
            moCheckEnum = oCheckEnum;
        }

        protected override void OnSelectedItemChanged(EventArgs e)
        {
            if (mtEventStop == false)
            {
                ApplyData();
                base.OnSelectedItemChanged(e);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mtEventStop == false)
            {
                ApplyData();
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (mtEventStop == false)
            {
                ApplyData();
                base.OnSelectedValueChanged(e);
            }
        }

        private void ApplyData()
        {
            // Before InitData has run, there is no target and the selection is not stored
            // anywhere.
            if (moCheckEnum != null) moCheckEnum.DataObject = SelectedItem;
        }

        /// <summary>
        ///     DrawItem event
        /// </summary>
        /// <param name="e">Event information</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            // An index of -1, which happens when no item is being drawn, gets only the background.
            if (e.Index != -1)
            {
                var g = e.Graphics;

                var oRect = e.Bounds;
                var rBoxRect = oRect;
                // The preview box is the item's left edge plus 98 pixels wide. For bounds at x 0
                // and height 20, it is drawn at (2, 2) with size 94×16.
                rBoxRect.Width = rBoxRect.Left + 98;

                var sItem = Items[e.Index].ToString();
                // The item's text is its enum name, so parsing it without regard to case gives
                // back the HatchStyle used for the brush.
                var enumHatchStyle = (HatchStyle)Enum.Parse(typeof (HatchStyle), sItem, true);

                using (var oPen = new Pen(Color.Black, 2.0f))
                {
                    g.DrawRectangle(oPen, rBoxRect.X + 2, rBoxRect.Y + 2, rBoxRect.Width - 4, rBoxRect.Height - 4);
                }

                using (var oBrush = new HatchBrush(enumHatchStyle, Color.Black, Color.White))
                {
                    // The fill covers the same inset rectangle as the 2-pixel border, with a black
                    // pattern on white.
                    g.FillRectangle(oBrush, new Rectangle(rBoxRect.X + 2, rBoxRect.Y + 2, rBoxRect.Width - 4, rBoxRect.Height - 4));
                }
            }
        }
    }
}
