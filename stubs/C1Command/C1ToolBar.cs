// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A toolbar showing its links as buttons (a ToolStrip underneath).
    /// </summary>
    public partial class C1ToolBar : Control
    {
        #region Fields
        private readonly ToolStrip moStrip = new ToolStrip();
        private bool mtHorizontal = true;
        private bool mtWrap;
        private int mnMinButtonSize;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes an empty toolbar.
        /// </summary>
        public C1ToolBar()
        {
            this.CommandLinks = new C1CommandLinks(this.Rebuild);
            this.moStrip.Dock = DockStyle.Fill;
            this.moStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.Controls.Add(this.moStrip);
            this.AutoSize = true;
        }
        #endregion

        #region Properties
        /// <summary>The links shown as buttons.</summary>
        public C1CommandLinks CommandLinks { get; }
        /// <summary>The holder of the commands.</summary>
        public C1CommandHolder CommandHolder { get; set; }
        /// <summary>Border edges.</summary>
        public ToolBarBorder Border { get; } = new ToolBarBorder();
        /// <summary>Customisation allowed.</summary>
        public CustomizeOptionsFlags CustomizeOptions { get; set; }
        /// <summary>Visual style.</summary>
        public VisualStyle VisualStyle { get; set; }
        /// <summary>Visual style.</summary>
        public VisualStyle VisualStyleBase { get; set; }
        /// <summary>Colour of a highlighted button's text.</summary>
        public Color ForeHiColor { get; set; }
        /// <summary>Button look forced when horizontal.</summary>
        public bool ButtonLookEnforceHorz { get; set; }
        /// <summary>Button look forced when vertical.</summary>
        public bool ButtonLookEnforceVert { get; set; }

        /// <summary>True: the toolbar shows a grip to move it.</summary>
        public bool Movable
        {
            get { return this.moStrip.GripStyle == ToolStripGripStyle.Visible; }
            set { this.moStrip.GripStyle = value ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden; }
        }

        /// <summary>True: buttons in a row; false: in a column.</summary>
        public bool Horizontal { get { return this.mtHorizontal; } set { this.mtHorizontal = value; this.SetLayoutStyle(); } }
        /// <summary>True: buttons wrap onto more rows.</summary>
        public bool Wrap { get { return this.mtWrap; } set { this.mtWrap = value; this.SetLayoutStyle(); } }

        /// <summary>Smallest size of a button in pixels.</summary>
        public int MinButtonSize
        {
            get { return this.mnMinButtonSize; }
            set
            {
                this.mnMinButtonSize = value;
                int lnImage = System.Math.Max(value - 8, 8);
                this.moStrip.ImageScalingSize = new Size(lnImage, lnImage);
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// The toolbar's size follows its buttons.
        /// </summary>
        public override Size GetPreferredSize(Size oProposedSize)
        {
            int lnLength = 0;
            int lnThickness = 0;
            foreach (ToolStripItem loItem in this.moStrip.Items)
            {
                if (!loItem.Available)
                {
                    continue;
                }
                Size loSize = loItem.GetPreferredSize(Size.Empty) + loItem.Margin.Size;
                lnLength += this.mtHorizontal ? loSize.Width : loSize.Height;
                lnThickness = System.Math.Max(lnThickness, this.mtHorizontal ? loSize.Height : loSize.Width);
            }
            Size loPadding = this.moStrip.Padding.Size + new Size(2, 2);
            return (this.mtHorizontal ? new Size(lnLength, lnThickness) : new Size(lnThickness, lnLength)) + loPadding;
        }

        /// <summary>
        /// Lays the buttons out in a row, a column or wrapped.
        /// </summary>
        private void SetLayoutStyle()
        {
            this.moStrip.LayoutStyle = this.mtWrap ? ToolStripLayoutStyle.Flow
                : this.mtHorizontal ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow;
            // A button that an earlier layout put out of view stays there (a wrapping layout never moves it back):
            // the buttons are made afresh for the new layout.
            this.Rebuild();
        }

        /// <summary>
        /// Makes the buttons of the links afresh.
        /// </summary>
        private void Rebuild()
        {
            this.moStrip.SuspendLayout();
            this.CommandLinks.Fill(this.moStrip.Items, false);
            foreach (ToolStripItem loItem in this.moStrip.Items)
            {
                loItem.AvailableChanged += (o, e) => this.FitSize();
            }
            this.moStrip.ResumeLayout();
            this.FitSize();
        }

        /// <summary>
        /// Sizes an auto-sized toolbar to its buttons.
        /// </summary>
        internal void FitSize()
        {
            // A button is measured by its unscaled image until a layout has given it its strip: lay out again.
            this.moStrip.PerformLayout();
            if (this.AutoSize)
            {
                this.Size = this.GetPreferredSize(Size.Empty);
            }
        }
        #endregion
    }
}
