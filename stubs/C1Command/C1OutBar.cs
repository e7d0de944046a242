// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// An outlook bar: page titles stacked as buttons, the selected page's contents between them.
    /// </summary>
    public partial class C1OutBar : Control, ISupportInitialize
    {
        #region Fields
        private C1OutPage moSelectedPage;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes an empty bar.
        /// </summary>
        public C1OutBar()
        {
            this.Pages = new C1OutPages(this);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
        #endregion

        #region Properties
        /// <summary>The pages.</summary>
        public C1OutPages Pages { get; }
        /// <summary>Visual style.</summary>
        public VisualStyle VisualStyle { get; set; }
        /// <summary>Visual style.</summary>
        public VisualStyle VisualStyleBase { get; set; }

        /// <summary>The open page.</summary>
        public C1OutPage SelectedPage
        {
            get { return this.moSelectedPage; }
            set
            {
                if (value == this.moSelectedPage)
                {
                    return;
                }
                this.moSelectedPage = value;
                this.PerformLayout();
                this.Invalidate();
                this.SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Height of a page title.</summary>
        private int TitleHeight { get { return this.Font.Height + 8; } }
        #endregion

        #region Events
        /// <summary>Another page was opened.</summary>
        public event EventHandler SelectedPageChanged;
        #endregion

        #region Layout and paint
        /// <summary>
        /// Title rectangle of the page at an index: titles up to the open page at the top, the rest at the bottom.
        /// </summary>
        private Rectangle TitleRect(int nIndex)
        {
            int lnSelected = this.moSelectedPage == null ? this.Controls.Count - 1 : this.Controls.IndexOf(this.moSelectedPage);
            int lnTop = nIndex <= lnSelected ? nIndex * this.TitleHeight : this.Height - (this.Controls.Count - nIndex) * this.TitleHeight;
            return new Rectangle(0, lnTop, this.Width, this.TitleHeight);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int lnSelected = this.Controls.IndexOf(this.moSelectedPage);
            for (int lnIndex = 0; lnIndex < this.Controls.Count; lnIndex++)
            {
                Control loPage = this.Controls[lnIndex];
                loPage.Visible = lnIndex == lnSelected;
                if (lnIndex == lnSelected)
                {
                    int lnTop = (lnIndex + 1) * this.TitleHeight;
                    loPage.Bounds = new Rectangle(0, lnTop, this.Width, Math.Max(0, this.Height - this.Controls.Count * this.TitleHeight));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int lnIndex = 0; lnIndex < this.Controls.Count; lnIndex++)
            {
                Rectangle loRect = this.TitleRect(lnIndex);
                // Every title is drawn as a plain system button whatever VisualStyle or
                // VisualStyleBase holds, since this stub never reads them; the ComponentOne bar
                // paints its page titles in its chosen visual style.
                ControlPaint.DrawButton(e.Graphics, loRect, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, this.Controls[lnIndex].Text, this.Font, loRect, this.ForeColor);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int lnIndex = 0; lnIndex < this.Controls.Count; lnIndex++)
            {
                if (this.TitleRect(lnIndex).Contains(e.Location))
                {
                    this.SelectedPage = this.Controls[lnIndex] as C1OutPage;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (this.moSelectedPage == null)
            {
                this.SelectedPage = e.Control as C1OutPage;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == this.moSelectedPage)
            {
                this.SelectedPage = this.Controls.Count > 0 ? this.Controls[0] as C1OutPage : null;
            }
        }
        #endregion

        #region ISupportInitialize
        /// <summary>Starts initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends initialisation.</summary>
        public void EndInit()
        {
        }
        #endregion
    }
}
